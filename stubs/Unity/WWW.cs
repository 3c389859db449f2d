// Stand-in for Unity's UnityEngine.WWW (the engine is not here); only what the project calls. It does the real HTTP GET/POST
// on a background thread (or reads a file:/// URL); a coroutine that yields it waits until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Unity's WWW is IDisposable, and disposing it aborts the request. This class has no Dispose,
    /// so its background thread always runs Fetch to the end, even if nothing reads the result.
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        volatile bool done;
        byte[] body = new byte[0];
        string failure, url;
        Dictionary<string, string> headers = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            new Thread(() => Fetch(postData, headers)) { IsBackground = true }.Start();
        }

        public override bool keepWaiting { get { return !done; } }
        public string error { get { return done ? failure : null; } }
        public string text { get { return done ? System.Text.Encoding.UTF8.GetString(body) : ""; } }
        public Dictionary<string, string> responseHeaders { get { return done ? headers : new Dictionary<string, string>(); } }

        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }

        void Fetch(byte[] postData, Dictionary<string, string> requestHeaders)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) { body = File.ReadAllBytes(uri.LocalPath); return; }
                var request = (HttpWebRequest)WebRequest.Create(uri);
                if (requestHeaders != null)
                    foreach (var h in requestHeaders)
                        switch (h.Key.ToLowerInvariant())
                        {
                            case "user-agent": request.UserAgent = h.Value; break;
                            case "content-type": request.ContentType = h.Value; break;
                            case "accept": request.Accept = h.Value; break;
                            case "content-length": case "host": case "connection": break;
                            default: request.Headers[h.Key] = h.Value; break;
                        }
                if (postData != null)
                {
                    request.Method = "POST";
                    if (request.ContentType == null) request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = postData.Length;
                    using (Stream s = request.GetRequestStream()) s.Write(postData, 0, postData.Length);
                }
                HttpWebResponse response;
                try { response = (HttpWebResponse)request.GetResponse(); }
                catch (WebException e)
                {
                    response = e.Response as HttpWebResponse;
                    if (response == null) throw;
                }
                using (response)
                {
                    headers["STATUS"] = "HTTP/" + response.ProtocolVersion + " " + (int)response.StatusCode + " " + response.StatusDescription;
                    foreach (string key in response.Headers.AllKeys) headers[key.ToUpperInvariant()] = response.Headers[key];
                    using (var ms = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(ms);
                        body = ms.ToArray();
                    }
                    if ((int)response.StatusCode >= 400) failure = (int)response.StatusCode + " " + response.StatusDescription;
                }
            }
            catch (Exception e) { failure = e.Message; }
            finally { done = true; }
        }
    }
}
