/*
 * Wraps a remote fax service that is reached by HTTP POST to the URL in Program.a.buFAX. Each
 * operation is a form post carrying fixed id and pw fields and a mode field that names it.
 * GetFaxAuthKey fetches a key from the server, while CheckFax and SendFax send a caller-supplied
 * auth value as field a along with idx and fenralixid. The server replies with plain strings,
 * which are compared against FAILED, SHORT and SUCCESS. faxIsValid checks a number locally without
 * contacting the server.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using CommonLib;

namespace EMP
{
    /// <summary>
    /// Static wrapper for the remote fax service; every call posts to Program.a.buFAX with
    /// the same id and pw fields and a mode naming the operation.
    /// </summary>
    public sealed class SendFaxAPI
    {
        static SendFaxAPI() { }
        /// <summary>
        /// The private constructor keeps the class from being instantiated, since every member is
        /// static.
        /// </summary>
        private SendFaxAPI() { }

        /// <summary>
        /// 팩스를 전송 하기 위해, 팩스 전송서버에서 인증키를 발급 받습니다.
        /// </summary>
        public static string GetFaxAuthKey()
        {
            try
            {

                string fenralixAPIServerURL = Program.a.buFAX;
                string fenralixCertKey = "";

                NameValueCollection param = new NameValueCollection();
                param = new NameValueCollection();
                param.Add("id", "YOUR_API_ID");
                param.Add("pw", "YOUR_API_PASSWORD");
                param.Add("mode", "getfaxauth");
                param.Add("stype", Program.a.ss);

                // Any exception from the request, such as a network failure, falls to the catch
                // below and yields an empty string instead of propagating.
                fenralixCertKey = (new BeatHttp()).SendUrl(fenralixAPIServerURL, BeatHttp.Method.POST, param);

                // A FAILED reply maps to an empty string, so callers treat empty as "no key". Any
                // other reply is trimmed of surrounding whitespace.
                if (fenralixCertKey.Equals("FAILED"))
                    return "";
                else
                    return fenralixCertKey.Trim();
            }
            catch (Exception)
            {

                return "";
            }


        }

        /// <summary>
        /// 팩스 전송전, 팩스 전송 기회가 있는지 체크 합니다.
        /// </summary>
        public static string CheckFax(string auth, string content_type, string content_url, string idx, string _fenralixid)
        {

            string fenralixAPIServerURL = Program.a.buFAX;
            string fenralixCertKey = "";

            NameValueCollection param = new NameValueCollection();
            param = new NameValueCollection();
            param.Add("id", "YOUR_API_ID");
            param.Add("pw", "YOUR_API_PASSWORD");
            param.Add("mode", "checkfax");
            param.Add("a", auth);
            // Every dot is stripped, so an extension given as .pdf is sent as pdf, and tar.gz
            // becomes targz.
            param.Add("content_type", content_type.Replace(".", ""));
            param.Add("content_url", content_url);
            param.Add("idx", idx);
            param.Add("fenralixid", _fenralixid);

            // There is no try block here, so request errors and the SHORT exception below reach
            // the caller.
            fenralixCertKey = (new BeatHttp()).SendUrl(fenralixAPIServerURL, BeatHttp.Method.POST, param);

            // Contains is used instead of Equals, so any reply that mentions SHORT anywhere is
            // treated as an exhausted fax quota.
            if (fenralixCertKey.Contains("SHORT"))
            {
                throw new Exception("죄송합니다.\r\n\r\nFAX 건수가 부족합니다.\r\n먼저 충전하신 후 사용해 주십시오.\r\n\r\n고맙습니다.");


            }
            // Other replies are returned exactly as received, without trimming.
            if (fenralixCertKey.Equals("FAILED"))
                return "";
            else
                return fenralixCertKey;

        }

        /// <summary>
        /// 팩스를 전송합니다.
        /// </summary>
        public static Boolean SendFax(string auth, string from_fax, string to, string idx, string _fenralixid, string program_code, int fee)
        {
            try
            {
                string fenralixAPIServerURL = Program.a.buFAX;
                string fenralixResult = "";

                NameValueCollection param = new NameValueCollection();
                param = new NameValueCollection();
                param.Add("id", "YOUR_API_ID");
                param.Add("pw", "YOUR_API_PASSWORD");
                param.Add("mode", "sendfax");
                param.Add("stype", Program.a.ss);

                // Unlike CheckFax, this request also carries stype, scode and fee. The fee is sent
                // as its decimal string, so 3 becomes "3".
                param.Add("fenralixid", _fenralixid);
                param.Add("scode", program_code);
                param.Add("fee", fee.ToString());

                param.Add("a", auth);
                param.Add("to", to);
                param.Add("from", from_fax);
                param.Add("idx", idx);

                fenralixResult = (new BeatHttp()).SendUrl(fenralixAPIServerURL, BeatHttp.Method.POST, param);

                // Only an exact SUCCESS reply, with no surrounding whitespace, returns true.
                if (fenralixResult.Equals("SUCCESS"))
                {
                    return true;
                }
                if (fenralixResult.Equals("SHORT"))
                {
                    throw new Exception("FAX 건수가 부족합니다.");

                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {

                return false;
            }

        }


        public static Boolean faxIsValid(string fax)
        {
            string pattern = @"[0-9]+";

            // An empty string contains no digit run and fails here. A null input makes Regex throw
            // ArgumentNullException.
            if (Regex.IsMatch(fax, pattern))
            {
                // Deleting every run of digits leaves only the non-digit characters, so an empty
                // remainder means the input was all digits. For example, 0212345678 passes, while
                // 02-1234 leaves - behind and fails.
                if (Regex.Replace(fax, pattern, string.Empty).Length == 0)
                {
                    //숫자만 존재           
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

    }
}
