using EMPServer;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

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
                // Any exception is swallowed, so a failed notification never reaches the caller.
                if (Program.mf == null || Program.mf.chattingControl1 == null) return;
                Program.mf.chattingControl1.SendMessage(type, message, LinkTitle, LinkContent, ToUsers);
            }
            catch { }
        }

        /// <summary>
        /// emp:// 링크 (채팅/알림/툴팁의 링크) 또는 웹 주소를 연다.
        /// emp://showorder/?no=DB번호, showprod/?no=상품코드, showsms/?to=번호&amp;msg=, showemail/?to=&amp;subject=,
        /// showuserlist/all, openfile/?file_base64=, searchmultiorder/?nos=a,b, searchmultiprod/?nos=a,b
        /// </summary>
        public static void DoLinkAction(string link)
        {
            if (string.IsNullOrWhiteSpace(link)) return;
            link = link.Trim();
            try
            {
                string action;
                Dictionary<string, string> q;
                if (!ParseEmpLink(link, out action, out q))
                {
                    if (link.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || link.StartsWith("https://", StringComparison.OrdinalIgnoreCase) || link.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                    {
                        OpenWeb(link);
                    }
                    return;
                }
                string v;
                // An action not listed here falls through and does nothing.
                switch (action)
                {
                    case "showorder":
                        if (q.TryGetValue("no", out v) && v != "")
                        {
                            new EMP.Common.TabOrderDetailNewWindow(v, null, false) { StartPosition = FormStartPosition.CenterScreen }.Show();
                        }
                        break;
                    case "showprod":
                        if (q.TryGetValue("no", out v) && v != "") OpenProdDetailWinAsync(v);
                        break;
                    case "searchmultiorder":
                        if (q.TryGetValue("nos", out v)) ShowOrderMultiSearchWindow(SplitNos(v));
                        break;
                    case "searchmultiprod":
                        if (q.TryGetValue("nos", out v)) ShowProdMultiSearchWindow(SplitNos(v));
                        break;
                    case "showemail":
                        {
                            string to = q.TryGetValue("to", out v) ? v : "";
                            string subject = q.TryGetValue("subject", out v) ? v : "";
                            // An empty "to" passes a null recipient list instead of a list holding
                            // one empty address.
                            using (SendEmailForm f = new SendEmailForm(to == "" ? null : new[] { to }, subject, "", null, null))
                            {
                                f.ShowDialog(Program.mf);
                            }
                        }
                        break;
                    case "showsms":
                        ShowSmsLink(q.TryGetValue("to", out v) ? v : "", q.TryGetValue("msg", out v) ? v : "");
                        break;
                    case "showuserlist":
                        if (Program.mf != null && Program.mf.chattingControl1 != null) Program.mf.chattingControl1.GetCurrentUserList(true);
                        break;
                    case "openfile":
                        if (q.TryGetValue("file_base64", out v) && v != "")
                        {
                            // The value is base64 of a UTF-8 path. Invalid base64 throws, which
                            // the catch below reports.
                            string file = Encoding.UTF8.GetString(Convert.FromBase64String(v));
                            // An existing path is opened by the shell, so the file opens in its
                            // default program.
                            if (File.Exists(file)) Process.Start(file);
                            else MessageBox.Show(Program.mf, "파일이 없습니다.\n\n" + file, "파일 열기", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The link is included in the report so the failing address can be seen.
                ErrorReport(ex, "링크 열기 (" + link + ")");
            }
        }

        /// <summary>
        /// emp://action/...?a=b&amp;c=d 를 action 과 (풀어낸) 값들로. emp:// 가 아니면 false.
        /// </summary>
        public static bool ParseEmpLink(string link, out string action, out Dictionary<string, string> query)
        {
            action = "";
            query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (link == null || !link.StartsWith("emp://", StringComparison.OrdinalIgnoreCase)) return false;
            string rest = link.Substring(6);
            int qi = rest.IndexOf('?');
            string path = qi >= 0 ? rest.Substring(0, qi) : rest;
            string qs = qi >= 0 ? rest.Substring(qi + 1) : "";
            action = path.Split('/')[0].ToLowerInvariant();
            foreach (string part in qs.Split('&'))
            {
                if (part == "") continue;
                int eq = part.IndexOf('=');
                string k = eq >= 0 ? part.Substring(0, eq) : part;
                string val = eq >= 0 ? part.Substring(eq + 1) : "";
                // '+' is turned into a space before percent-decoding. If decoding throws, the
                // value stays as it was, '+' included.
                try { val = Uri.UnescapeDataString(val.Replace('+', ' ')); } catch { }
                // Keys ignore case and a repeated key keeps its last value, so "no=1&NO=2" gives
                // no=2.
                query[k] = val;
            }
            return action != "";
        }

        private static string[] SplitNos(string v)
        {
            // Splits on commas, spaces and line breaks and drops duplicates. For example, "A,
            // B\nA" gives ["A", "B"].
            return (v ?? "").Split(new[] { ',', ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s != "").Distinct().ToArray();
        }

        /// <summary>
        /// SMS 창: to 가 전화번호면 직접입력 번호로, 아니면 그 주문(DB번호) 한 건으로 연다. msg 는 보낼 글.
        /// </summary>
        private static void ShowSmsLink(string to, string msg)
        {
            using (TabOrderSMSForm f = new TabOrderSMSForm(Program.mf))
            {
                string digits = new string((to ?? "").Where(char.IsDigit).ToArray());
                // "010-1234-5678" has 11 digits and starts with 0, so it is used as a direct
                // number. "12345" neither starts with 0 nor has a dash, so it is used as an order
                // DB number.
                if (to != "" && (to.StartsWith("0") || to.Contains("-")) && digits.Length >= 9)
                {
                    // Checks the form's third radio option and writes the number into its
                    // directTel field.
                    f.RDSel3.Checked = true;
                    SetFormText(f, "directTel", to);
                }
                else if (to != "")
                {
                    // Any other non-empty value opens the form for that one order.
                    f.CurrentCode = to;
                    f.DetailSMS = true;
                }
                if (!string.IsNullOrEmpty(msg)) SetFormText(f, "msgText", msg);
                f.ShowDialog(Program.mf);
            }
        }

        private static void SetFormText(Form f, string field, string text)
        {
            try
            {
                // Looks up the field by name, public or not. If the field is missing or is not a
                // Control, nothing is set; errors are swallowed.
                FieldInfo fi = f.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                Control c = fi == null ? null : fi.GetValue(f) as Control;
                if (c != null) c.Text = text;
            }
            catch { }
        }
    }
}
