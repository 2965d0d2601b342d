/*
 * Sends mail through a remote service with one form POST to Program.a.buMail. The post carries
 * fixed id and pw fields, mode sendmail, and the sender, recipient, title and body. The
 * plain-string reply is turned into true, false or an exception. emailIsValid checks the shape of
 * an address locally without contacting the server.
 */
using System;
using System.Collections.Specialized;
using CommonLib;
using System.Text.RegularExpressions;

namespace EMP
{


    /// <summary>
    /// Static wrapper for the remote mail service at Program.a.buMail.
    /// </summary>
    public sealed class SendMailAPI
    {
        static SendMailAPI() { }
        private SendMailAPI() { }


        public static Boolean SendMail(string to_email, string from_email, string from_name, string subject, string content, string _fenralixid, string program_code, int fee)
        {

            string fenralixAPIServerURL = Program.a.buMail;
            string fenralixResult = "";

            NameValueCollection param = new NameValueCollection();
            param = new NameValueCollection();
            param.Add("id", "YOUR_API_ID");
            param.Add("pw", "YOUR_API_PASSWORD");
            param.Add("mode", "sendmail");
            param.Add("stype", Program.a.ss);
            param.Add("fenralixid", _fenralixid);
            param.Add("scode", program_code);
            param.Add("fee", fee.ToString());
            param.Add("receive_email", to_email);
            param.Add("send_email", from_email);
            param.Add("send_name", from_name);
            param.Add("title", subject);
            param.Add("content", content);
            // sendnow is always sent as 1, and callers cannot change it.
            param.Add("sendnow", "1");

            // There is no try block, so exceptions from the request reach the caller.
            fenralixResult = (new BeatHttp()).SendUrl(fenralixAPIServerURL, BeatHttp.Method.POST, param);

            if (fenralixResult.Equals("SUCCESS"))
            {
                return true;
            }
            // This is checked after SUCCESS, so a reply containing SHORT anywhere raises an
            // exception whose message tells the user the email quota is used up. Every other reply
            // returns false.
            if (fenralixResult.Contains("SHORT"))
            {
                throw new Exception("죄송합니다.\r\n\r\n이메일 건수가 부족합니다.\r\n먼저 충전하신 후 사용해 주십시오.\r\n\r\n고맙습니다.");
            }
            return false;

        }



        public static Boolean emailIsValid(string email)
        {
            string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";

            // A null address makes Regex throw ArgumentNullException, and an empty one fails here.
            if (Regex.IsMatch(email, pattern))
            {
                if (Regex.Replace(email, pattern, string.Empty).Length == 0)
                {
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
