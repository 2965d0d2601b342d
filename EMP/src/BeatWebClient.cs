/*
 * WebClient whose timeout field, when not -1, is set on each WebRequest it creates; -1 keeps the
 * default timeout.
 */
using System;
using System.Net;

namespace EMP
{
    internal class BeatWebClient : WebClient
    {
        public int timeout;
        public BeatWebClient()
        {
            this.timeout = -1;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            if (timeout != -1)
                w.Timeout = timeout;
            return w;
        }
    }
}
