// Stand-in for the Unity engine (UnityEngine): WWW. Real HTTP GET through HttpClient (default
// proxy settings, so http_proxy reaches it) run in the background, and file:// reads; a coroutine
// that yields a WWW resumes once isDone. EscapeURL/UnEscapeURL do form-url-encoding for real.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient sClient = new HttpClient();
        static readonly object sLock = new object();
        static readonly HashSet<WWW> sPending = new HashSet<WWW>();
        static int sCompleted;

        readonly string mUrl;
        readonly CancellationTokenSource mCancel = new CancellationTokenSource();
        volatile bool mDone;
        byte[] mBytes = new byte[0];
        string mError;
        Dictionary<string, string> mHeaders = new Dictionary<string, string>();

        public WWW(string url)
        {
            mUrl = url;
            lock (sLock) sPending.Add(this);
            Task.Run(() => Fetch(url));
        }

        public string url { get { return mUrl; } }
        public bool isDone { get { return mDone; } }
        /// <summary>
        /// Only two values come out: 0 while the fetch runs and 1 once it ends. Unity's WWW reports
        /// the downloaded fraction in between.
        /// </summary>
        public float progress { get { return mDone ? 1f : 0f; } }
        public string error { get { return mDone ? mError : null; } }
        public byte[] bytes { get { return mDone ? mBytes : new byte[0]; } }
        public string text { get { return mDone ? TextAsset.Decode(mBytes) : string.Empty; } }
        public Dictionary<string, string> responseHeaders { get { return mDone ? mHeaders : new Dictionary<string, string>(); } }

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                if (mDone) t.LoadImage(mBytes);
                return t;
            }
        }

        public void Dispose() { mCancel.Cancel(); }

        async Task Fetch(string url)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = FilePath(url);
                    if (File.Exists(path)) mBytes = await File.ReadAllBytesAsync(path, mCancel.Token);
                    else mError = "Couldn't open file " + path;
                    return;
                }
                using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    using (HttpResponseMessage resp = await sClient.SendAsync(req, mCancel.Token))
                    {
                        Dictionary<string, string> hs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        hs["STATUS"] = "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                        foreach (var h in resp.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        foreach (var h in resp.Content.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                        mBytes = await resp.Content.ReadAsByteArrayAsync(mCancel.Token);
                        mHeaders = hs;
                        if ((int)resp.StatusCode >= 400) mError = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                mError = "aborted";
            }
            catch (Exception e)
            {
                Exception inner = e.InnerException ?? e;
                mError = inner.Message;
            }
            finally
            {
                mDone = true;
                lock (sLock)
                {
                    sPending.Remove(this);
                    sCompleted++;
                    Monitor.PulseAll(sLock);
                }
            }
        }

        // file:///abs/path、file://abs/path、file:///C:/x 都转成本地路径
        static string FilePath(string url)
        {
            string p = url.Substring("file://".Length);
            p = Uri.UnescapeDataString(p);
            if (p.Length >= 3 && p[0] == '/' && p[2] == ':') p = p.Substring(1);
            if (!p.StartsWith("/") && !(p.Length >= 2 && p[1] == ':')) p = "/" + p;
            while (p.StartsWith("//")) p = p.Substring(1);
            return p;
        }

        // ---- 帧循环用 ----
        internal static int PendingCount { get { lock (sLock) return sPending.Count; } }

        // 等到任一请求完成或超时（真实毫秒）
        internal static void WaitAny(int ms)
        {
            lock (sLock)
            {
                if (sCompleted == 0 && sPending.Count > 0) Monitor.Wait(sLock, ms);
                sCompleted = 0;
            }
        }

        internal static void ResetState()
        {
            WWW[] all;
            lock (sLock) { all = new WWW[sPending.Count]; sPending.CopyTo(all); }
            foreach (WWW w in all) w.Dispose();
        }

        // ---- 转义：表单编码（同 Uri.EscapeDataString，但空格为 '+'）----
        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            if (s.Length == 0) return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                    sb.Append(c);
                else if (c == ' ') sb.Append('+');
                else sb.Append('%').Append(((int)b).ToString("X2"));
            }
            return sb.ToString();
        }
        public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }
        public static string UnEscapeURL(string s, Encoding e)
        {
            if (s == null) return null;
            if (s.IndexOf('%') < 0 && s.IndexOf('+') < 0) return s;
            List<byte> bytes = new List<byte>(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '+') bytes.Add((byte)' ');
                else if (c == '%' && i + 2 < s.Length && IsHex(s[i + 1]) && IsHex(s[i + 2]))
                {
                    bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else bytes.AddRange(e.GetBytes(c.ToString()));
            }
            return e.GetString(bytes.ToArray());
        }
        static bool IsHex(char c) { return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'); }
    }
}
