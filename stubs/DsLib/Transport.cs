// Stand-in for the vendor library DsLib: the HTTP transport that posts OCSP and time-stamp requests.
using System;
using System.IO;
using System.Net;

namespace DsLib.Transport
{
    public class HttpTransport
    {
        private readonly IWebProxy proxy;

        public HttpTransport(string proxyHost, int proxyPort, string proxyUser, string proxyPassword)
        {
            if (string.IsNullOrEmpty(proxyHost)) return;
            WebProxy p = new WebProxy(proxyHost, proxyPort);
            if (!string.IsNullOrEmpty(proxyUser)) p.Credentials = new NetworkCredential(proxyUser, proxyPassword);
            proxy = p;
        }

        /// <summary>POSTs data with the request content type; returns the body of a reply of the reply content type.</summary>
        public byte[] post(string uri, byte[] data, string requestType, string replyType)
        {
            HttpWebRequest req = Create(uri);
            req.Method = "POST";
            req.ContentType = requestType;
            req.Accept = replyType;
            try
            {
                using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
                return Read(req, replyType);
            }
            catch (WebException ex) { throw new DsException(Const.ERR_TRANSPORT_STATUS, uri + ": " + ex.Message); }
        }

        /// <summary>GETs uri; returns the body of a reply of the reply content type.</summary>
        internal byte[] get(string uri, string replyType)
        {
            HttpWebRequest req = Create(uri);
            req.Accept = replyType;
            try { return Read(req, replyType); }
            catch (WebException ex) { throw new DsException(Const.ERR_TRANSPORT_STATUS, uri + ": " + ex.Message); }
        }

        private HttpWebRequest Create(string uri)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
            req.Timeout = 30000;
            req.Proxy = proxy;
            return req;
        }

        private static byte[] Read(HttpWebRequest req, string replyType)
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                string type = (resp.ContentType ?? string.Empty).Split(';')[0].Trim();
                if (!string.Equals(type, replyType, StringComparison.OrdinalIgnoreCase))
                    throw new DsException(Const.ERR_TRANSPORT_STATUS, "unexpected reply type " + type);
                resp.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
