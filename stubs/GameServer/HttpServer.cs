// Stand-in for the game's HTTP server: the HTTP/1.1 side. A TcpListener on 127.0.0.1 that reads
// one request a connection, in origin form ("GET /s1/ac.php?... HTTP/1.1" with a Host header)
// or in the absolute form that a client sends to a proxy ("GET http://line1.s1.config.example/
// network/... HTTP/1.1", what HttpClient does under http_proxy=http://127.0.0.1:PORT), answers
// it and closes the connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    /// <summary>One request as the server saw it.</summary>
    public class Request
    {
        public string Method;
        /// <summary>Absolute URL: http://host/path?query.</summary>
        public string Url;
        public string Host;
        /// <summary>Path without the query, %-escapes undone.</summary>
        public string Path;
        /// <summary>Query as sent, without the '?'.</summary>
        public string RawQuery = string.Empty;
        /// <summary>Query parameters, decoded; a repeated name keeps its first value.</summary>
        public Dictionary<string, string> Query = new Dictionary<string, string>();

        public string Get(string _name)
        {
            string tValue;
            return Query.TryGetValue(_name, out tValue) ? tValue : null;
        }

        /// <summary>
        /// Splits "a=1&b=%e5%90%8d" into names and values. '+' is a space; "%" with two hex
        /// digits is a byte, with one hex digit too (the set-name request writes bytes below 0x10
        /// as "%a"); the bytes are read as UTF-8.
        /// </summary>
        public static Dictionary<string, string> ParseQuery(string _raw)
        {
            var tQuery = new Dictionary<string, string>();
            foreach (string tPart in _raw.Split('&'))
            {
                if (tPart.Length == 0) continue;
                int tEq = tPart.IndexOf('=');
                string tName = UrlDecode(tEq < 0 ? tPart : tPart.Substring(0, tEq));
                string tValue = tEq < 0 ? string.Empty : UrlDecode(tPart.Substring(tEq + 1));
                if (!tQuery.ContainsKey(tName)) tQuery.Add(tName, tValue);
            }
            return tQuery;
        }

        public static string UrlDecode(string _s)
        {
            var tBytes = new List<byte>();
            for (int i = 0; i < _s.Length; i++)
            {
                char c = _s[i];
                if (c == '%' && i + 1 < _s.Length && Uri.IsHexDigit(_s[i + 1]))
                {
                    int tLen = i + 2 < _s.Length && Uri.IsHexDigit(_s[i + 2]) ? 2 : 1;
                    tBytes.Add(Convert.ToByte(_s.Substring(i + 1, tLen), 16));
                    i += tLen;
                }
                else if (c == '+')
                {
                    tBytes.Add((byte)' ');
                }
                else
                {
                    tBytes.AddRange(Encoding.UTF8.GetBytes(c.ToString()));
                }
            }
            return Encoding.UTF8.GetString(tBytes.ToArray());
        }
    }

    /// <summary>What the server answers.</summary>
    public class Response
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];
        /// <summary>For the log: which reply file or part answered.</summary>
        public string Note = string.Empty;

        public static Response Text(string _text, string _note, int _status = 200, string _contentType = "text/plain; charset=utf-8")
        {
            return new Response { Status = _status, ContentType = _contentType, Body = Encoding.UTF8.GetBytes(_text), Note = _note };
        }
    }

    public class HttpServer
    {
        const int MAX_HEAD = 64 * 1024;

        private readonly TcpListener mListener;
        private readonly Func<Request, Response> mHandler;

        public int Port { get { return ((IPEndPoint)mListener.LocalEndpoint).Port; } }

        public HttpServer(int _port, Func<Request, Response> _handler)
        {
            mListener = new TcpListener(IPAddress.Loopback, _port);
            mHandler = _handler;
            mListener.Start();
        }

        /// <summary>Starts answering; the port is bound (and Port known) from the constructor on.</summary>
        public void Start()
        {
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            mListener.Stop();
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient tClient;
                try
                {
                    tClient = await mListener.AcceptTcpClientAsync();
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                _ = Task.Run(() => Serve(tClient));
            }
        }

        private async Task Serve(TcpClient _client)
        {
            using (_client)
            {
                try
                {
                    NetworkStream tStream = _client.GetStream();
                    using (var tTimeout = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
                    {
                        string tHead = await ReadHead(tStream, tTimeout.Token);
                        if (tHead == null) return;
                        Response tResponse;
                        Request tRequest = Parse(tHead);
                        if (tRequest == null)
                        {
                            tResponse = Response.Text("bad request\n", "bad request", 400);
                        }
                        else if (tRequest.Method == "CONNECT")
                        {
                            tResponse = Response.Text("CONNECT (https) is not served here\n", "connect", 405);
                        }
                        else
                        {
                            try
                            {
                                tResponse = mHandler(tRequest);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("error: " + e);
                                tResponse = Response.Text("server error: " + e.Message + "\n", "error", 500);
                            }
                        }
                        await Write(tStream, tResponse, tRequest != null && tRequest.Method == "HEAD", tTimeout.Token);
                    }
                }
                catch (IOException) { }
                catch (OperationCanceledException) { }
                catch (SocketException) { }
            }
        }

        /// <summary>Reads up to the blank line after the headers; a body, if any, is not read.</summary>
        private static async Task<string> ReadHead(NetworkStream _stream, CancellationToken _token)
        {
            var tBuf = new MemoryStream();
            var tChunk = new byte[4096];
            while (tBuf.Length < MAX_HEAD)
            {
                int n = await _stream.ReadAsync(tChunk, 0, tChunk.Length, _token);
                if (n == 0) return null;
                tBuf.Write(tChunk, 0, n);
                string tText = Encoding.Latin1.GetString(tBuf.GetBuffer(), 0, (int)tBuf.Length);
                int tEnd = tText.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (tEnd >= 0) return tText.Substring(0, tEnd);
            }
            return null;
        }

        /// <summary>
        /// "GET http://host:port/p?q HTTP/1.1" (proxy form) or "GET /p?q HTTP/1.1" + "Host: h".
        /// </summary>
        public static Request Parse(string _head)
        {
            string[] tLines = _head.Split("\r\n");
            string[] tFirst = tLines[0].Split(' ');
            if (tFirst.Length != 3 || !tFirst[2].StartsWith("HTTP/1.", StringComparison.Ordinal)) return null;
            var tRequest = new Request { Method = tFirst[0] };
            string tTarget = tFirst[1];
            string tHost = null;
            for (int i = 1; i < tLines.Length; i++)
            {
                int tColon = tLines[i].IndexOf(':');
                if (tColon > 0 && tLines[i].Substring(0, tColon).Trim().Equals("Host", StringComparison.OrdinalIgnoreCase))
                {
                    tHost = tLines[i].Substring(tColon + 1).Trim();
                }
            }
            string tPathAndQuery = tTarget;
            int tScheme = tTarget.IndexOf("://", StringComparison.Ordinal);
            if (tScheme > 0 && !tTarget.StartsWith("/", StringComparison.Ordinal))
            {
                string tRest = tTarget.Substring(tScheme + 3);
                int tSlash = tRest.IndexOfAny(new[] { '/', '?' });
                tHost = tSlash < 0 ? tRest : tRest.Substring(0, tSlash);
                tPathAndQuery = tSlash < 0 ? "/" : tRest.Substring(tSlash);
                if (!tPathAndQuery.StartsWith("/", StringComparison.Ordinal)) tPathAndQuery = "/" + tPathAndQuery;
            }
            else if (!tTarget.StartsWith("/", StringComparison.Ordinal) && tTarget != "*")
            {
                if (tRequest.Method != "CONNECT") return null;
                tHost = tTarget;
                tPathAndQuery = "/";
            }
            tRequest.Host = tHost ?? "127.0.0.1";
            int tQ = tPathAndQuery.IndexOf('?');
            string tRawPath = tQ < 0 ? tPathAndQuery : tPathAndQuery.Substring(0, tQ);
            tRequest.RawQuery = tQ < 0 ? string.Empty : tPathAndQuery.Substring(tQ + 1);
            tRequest.Path = Uri.UnescapeDataString(tRawPath);
            tRequest.Query = Request.ParseQuery(tRequest.RawQuery);
            tRequest.Url = "http://" + tRequest.Host + tPathAndQuery;
            return tRequest;
        }

        private static async Task Write(NetworkStream _stream, Response _response, bool _headOnly, CancellationToken _token)
        {
            string tHead = "HTTP/1.1 " + _response.Status + " " + Reason(_response.Status) + "\r\n" +
                           "Content-Type: " + _response.ContentType + "\r\n" +
                           "Content-Length: " + _response.Body.Length + "\r\n" +
                           "Connection: close\r\n\r\n";
            byte[] tHeadBytes = Encoding.ASCII.GetBytes(tHead);
            await _stream.WriteAsync(tHeadBytes, 0, tHeadBytes.Length, _token);
            if (!_headOnly) await _stream.WriteAsync(_response.Body, 0, _response.Body.Length, _token);
            await _stream.FlushAsync(_token);
        }

        private static string Reason(int _status)
        {
            switch (_status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 404: return "Not Found";
                case 405: return "Method Not Allowed";
                default: return "Internal Server Error";
            }
        }
    }
}
