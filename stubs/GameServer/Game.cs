// Stand-in for the game's HTTP server: what it answers. The client (RgNetwork.SendHttp) asks
//   network  http://line1.s1.config.example/network/network_config_5.0.0.json?<time>  -> plain JSON
//   server   <ser>member/member.php?from=android&t=..&type=token|login|register&...   -> v=<json>
//   login    <ser><w>login.php?t=..&type=login&rgsid=..&rguid=..&rgusk=..            -> v=<json>
//   others   <ser><w>ac.php?t=..&rgsid=..&uid=..&usk=..&type=<type>[&key=<key>]...  -> v=<json>
// with <ser> the server address of the network reply (this server) and <w> the folder of the
// server reply's version.ts[0].w. A reply is "v=" + URL-escaped JSON that RgDataDecode reads as
// RgModel, taken from the reply folder: <type>_a<a>.json or <type>.json, for type=action action_<key>_a<a>.json or action_<key>.json, and
// {"s":"1","type":..} when there is no file. {{name}}-style placeholders in a file are filled
// from the player's state. Accounts live in memory, seeded from accounts.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GameServer
{
    public class Game
    {
        class Player
        {
            public string Uid;
            public string Username;
            public string Password;
            public string Token;
            public string Name = string.Empty;
            public string Usk;    // rgusk: from the server reply, sent back to login.php
            public string Sgusk;  // sgusk: from the login reply, sent back to ac.php
            public string Replies; // the account's own reply files, <Replies>_<name>.json, read before <name>.json (a player at another point of the guide, ...)
            public HashSet<string> MailsTaken = new HashSet<string>();  // mail ids taken or deleted (action h1, a=<id>)
            public string EvtNpc;  // the board's event NPCs (evtnpc), as the last reply naming them left them
            public string AdvRun;  // the map (a) of the adventure c23 started: its next advmap is the run's end, advmap_result.json
        }

        /// <summary>One request the server saw, as GET /__requests lists it.</summary>
        public class Seen
        {
            public int n;
            public string time;
            public string method;
            public string url;
            public string host;
            public string path;
            public Dictionary<string, string> query;
            public int status;
            public string reply;
        }

        static readonly JsonSerializerOptions sJson = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        private readonly object mLock = new object();
        private readonly string mRepliesDir;
        private readonly ResourceFiles mFiles;
        private readonly int mKeep;
        private readonly List<Player> mPlayers = new List<Player>();
        private readonly LinkedList<Seen> mSeen = new LinkedList<Seen>();
        private int mSeenCount;
        private int mNextUid = 10001;

        public string BaseUrl = "http://127.0.0.1/";
        public bool Maintenance;
        private string mA = "0"; // {{a}} of the reply files: the a of the ac.php request (a building id, ...)

        public Game(string _repliesDir, ResourceFiles _files, int _keep)
        {
            mRepliesDir = _repliesDir;
            mFiles = _files;
            mKeep = _keep;
            LoadAccounts();
        }

        private void LoadAccounts()
        {
            string tPath = Path.Combine(mRepliesDir, "accounts.json");
            if (!File.Exists(tPath)) return;
            using (JsonDocument tDoc = JsonDocument.Parse(File.ReadAllText(tPath)))
            {
                foreach (JsonElement tAcc in tDoc.RootElement.EnumerateArray())
                {
                    Player tPlayer = NewPlayer();
                    tPlayer.Username = Str(tAcc, "username");
                    tPlayer.Password = Str(tAcc, "password");
                    tPlayer.Token = Str(tAcc, "token");
                    tPlayer.Name = Str(tAcc, "name") ?? string.Empty;
                    tPlayer.Replies = Str(tAcc, "replies");
                }
            }
        }

        private static string Str(JsonElement _obj, string _name)
        {
            JsonElement tValue;
            return _obj.TryGetProperty(_name, out tValue) && tValue.ValueKind == JsonValueKind.String ? tValue.GetString() : null;
        }

        private Player NewPlayer()
        {
            var tPlayer = new Player { Uid = (mNextUid++).ToString() };
            mPlayers.Add(tPlayer);
            return tPlayer;
        }

        private static string NewKey()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        public Response Handle(Request _req)
        {
            lock (mLock)
            {
                if (_req.Path == "/__requests") return Requests(_req);
                if (_req.Path == "/__maintenance")
                {
                    string tOn = _req.Get("on");
                    if (tOn != null) Maintenance = tOn == "1" || tOn == "true";
                    return Response.Text("{\"maintenance\":" + (Maintenance ? "true" : "false") + "}", "maintenance", 200, "application/json");
                }
                Response tResponse = Route(_req);
                Remember(_req, tResponse);
                Console.WriteLine("#" + mSeenCount + " " + _req.Method + " " + _req.Url + " -> " + tResponse.Status + " " + tResponse.Note);
                return tResponse;
            }
        }

        private Response Route(Request _req)
        {
            string tPath = _req.Path;
            if (tPath.StartsWith("/network/", StringComparison.Ordinal) && tPath.EndsWith(".json", StringComparison.Ordinal))
            {
                string tJson = Fill("network", new Dictionary<string, string>());
                return tJson == null ? NotFound() : Response.Text(tJson, "network.json", 200, "application/json");
            }
            if (tPath == ResourceFiles.LIST_PATH)
            {
                return Response.Text(mFiles.List, "file list (" + mFiles.Count + ")");
            }
            if (tPath.StartsWith(ResourceFiles.FILE_PREFIX, StringComparison.Ordinal))
            {
                byte[] tPacked = mFiles.Find(tPath);
                return tPacked == null ? NotFound() : new Response { Body = tPacked, ContentType = "application/octet-stream", Note = "lzma " + tPacked.Length + " bytes" };
            }
            if (tPath == "/notice.html" && File.Exists(Path.Combine(mRepliesDir, "notice.html")))
            {
                // the event notice that network.json's list names (UWinBeach shows it in its web view)
                return Response.Text(File.ReadAllText(Path.Combine(mRepliesDir, "notice.html")), "notice", 200, "text/html");
            }
            if (tPath.EndsWith("/member/member.php", StringComparison.Ordinal)) return Member(_req);
            if (tPath.EndsWith("/login.php", StringComparison.Ordinal)) return Login(_req);
            if (tPath.EndsWith("/ac.php", StringComparison.Ordinal)) return Ac(_req);
            return NotFound();
        }

        private static Response NotFound()
        {
            return Response.Text("not found\n", "not found", 404);
        }

        /// <summary>type=token (SDK sign-in), login (name and password) or register.</summary>
        private Response Member(Request _req)
        {
            if (Maintenance) return Reply("error_302", null, null);
            string tType = _req.Get("type");
            string tUser = _req.Get("username");
            string tPwd = _req.Get("password");
            Player tPlayer = null;
            string tError = null;
            switch (tType)
            {
                case "token":
                    string tToken = _req.Get("rktoken");
                    if (string.IsNullOrEmpty(tToken))
                    {
                        tError = "登录验证失败";
                        break;
                    }
                    tPlayer = mPlayers.FirstOrDefault(p => p.Token == tToken);
                    if (tPlayer == null)
                    {
                        tPlayer = NewPlayer();
                        tPlayer.Token = tToken;
                    }
                    break;
                case "login":
                    tPlayer = mPlayers.FirstOrDefault(p => p.Username != null && p.Username == tUser);
                    if (tPlayer == null || tPlayer.Password != tPwd)
                    {
                        tPlayer = null;
                        tError = "账号或密码错误";
                    }
                    break;
                case "register":
                    if (string.IsNullOrEmpty(tUser) || string.IsNullOrEmpty(tPwd))
                    {
                        tError = "账号或密码不能为空";
                    }
                    else if (mPlayers.Any(p => p.Username == tUser))
                    {
                        tError = "账号已存在";
                    }
                    else
                    {
                        tPlayer = NewPlayer();
                        tPlayer.Username = tUser;
                        tPlayer.Password = tPwd;
                    }
                    break;
                default:
                    tError = "参数不合法";
                    break;
            }
            if (tPlayer == null)
            {
                return Reply("server_error", null, new Dictionary<string, string> { { "stat", tError }, { "type", "server" } });
            }
            tPlayer.Usk = NewKey();
            return Reply("server", tPlayer, null);
        }

        /// <summary>The uid and key of the server reply open a session: new sguid and sgusk.</summary>
        private Response Login(Request _req)
        {
            if (Maintenance) return Reply("error_302", null, null);
            string tUid = _req.Get("rguid");
            string tUsk = _req.Get("rgusk");
            Player tPlayer = mPlayers.FirstOrDefault(p => p.Usk != null && p.Uid == tUid && p.Usk == tUsk);
            if (tPlayer == null) return Reply("error_301", null, null);
            tPlayer.Sgusk = NewKey();
            tPlayer.AdvRun = null;
            return Reply("login", tPlayer, null);
        }

        /// <summary>Every other request; without the session of the login reply: er 301.</summary>
        private Response Ac(Request _req)
        {
            if (Maintenance) return Reply("error_302", null, null);
            string tUid = _req.Get("uid");
            string tUsk = _req.Get("usk");
            Player tPlayer = mPlayers.FirstOrDefault(p => p.Sgusk != null && p.Uid == tUid && p.Sgusk == tUsk);
            if (tPlayer == null) return Reply("error_301", null, null);
            string tType = _req.Get("type") ?? string.Empty;
            string tKey = _req.Get("key");
            var tExtra = new Dictionary<string, string> { { "type", tType } };
            mA = _req.Get("a") ?? "0";
            // every reply carries the board's event NPCs: a reply without evtnpc takes them all off the board
            if (tPlayer.EvtNpc != null) tExtra["evtnpc"] = tPlayer.EvtNpc;
            if (tType == "action")
            {
                tExtra["key"] = tKey ?? string.Empty;
                // {{at}}: the cell a building is placed or moved to, the first corner of b (b1, b2, b3)
                tExtra["at"] = (_req.Get("b") ?? string.Empty).Split(';')[0];
                if (tKey == "h1") tPlayer.MailsTaken.Add(_req.Get("a") ?? string.Empty);
                if (tKey == "c23") tPlayer.AdvRun = _req.Get("a");
                if (tKey == "h5")
                {
                    // UWinSetName: b is the name's UTF-8 bytes, each as "%" and hex without padding.
                    string tName = SetNameValue(_req.RawQuery);
                    if (!string.IsNullOrEmpty(tName)) tPlayer.Name = tName;
                }
                // action_<key>_d<d>.json ("," as "_"), when there is one, answers that maze cell of the key (k5's mine, ...)
                // action_<key>_a<a>.json, when there is one, answers that a of the key (k5's timed foe, ...)
                return Reply("action_" + tKey + "_d" + (_req.Get("d") ?? string.Empty).Replace(',', '_'), tPlayer, tExtra) ?? Reply("action_" + tKey + "_a" + _req.Get("a"), tPlayer, tExtra) ?? Reply("action_" + tKey, tPlayer, tExtra) ?? Generic(tExtra);
            }
            // after c23 the map's next advmap (the client's ask when the countdown ends) gets the run's result
            if (tType == "advmap" && tPlayer.AdvRun != null && tPlayer.AdvRun == _req.Get("a"))
            {
                tPlayer.AdvRun = null;
                return Reply("advmap_result", tPlayer, tExtra);
            }
            // <type>_a<a>.json, when there is one, answers that a of the type (a task category, ...)
            return Reply(tType + "_a" + _req.Get("a"), tPlayer, tExtra) ?? Reply(tType, tPlayer, tExtra) ?? Generic(tExtra);
        }

        /// <summary>
        /// The b of "&key=h5&b=%e5%b0%8f%a". A client whose URL class escapes a stray '%' as "%25"
        /// sends "%25e5%25b0..." instead; that is undone first.
        /// </summary>
        private static string SetNameValue(string _rawQuery)
        {
            foreach (string tPart in _rawQuery.Split('&'))
            {
                if (tPart.StartsWith("b=", StringComparison.Ordinal))
                {
                    return Request.UrlDecode(tPart.Substring(2).Replace("%25", "%"));
                }
            }
            return null;
        }

        private static Response Generic(Dictionary<string, string> _fields)
        {
            var tModel = new Dictionary<string, string> { { "s", "1" } };
            foreach (var kv in _fields) tModel[kv.Key] = kv.Value;
            return V(JsonSerializer.Serialize(tModel, sJson), "generic");
        }

        /// <summary>"v=" + the JSON, compacted, URL-escaped. A reply file that is no JSON is an error.</summary>
        private static Response V(string _json, string _note)
        {
            string tCompact = System.Text.Json.Nodes.JsonNode.Parse(_json).ToJsonString(sJson);
            return Response.Text("v=" + Uri.EscapeDataString(tCompact), _note);
        }

        /// <summary>The reply file _name.json filled in and packed, or null without such file.</summary>
        private Response Reply(string _name, Player _player, Dictionary<string, string> _extra)
        {
            var tVars = new Dictionary<string, string>();
            if (_player != null)
            {
                tVars["uid"] = _player.Uid;
                tVars["usk"] = _player.Usk ?? string.Empty;
                tVars["sguid"] = _player.Uid;
                tVars["sgusk"] = _player.Sgusk ?? string.Empty;
                tVars["name"] = _player.Name;
                tVars["username"] = _player.Username ?? string.Empty;
            }
            if (_extra != null)
            {
                foreach (var kv in _extra) tVars[kv.Key] = kv.Value;
                tVars["a"] = mA;
            }
            string tJson = (_player != null && _player.Replies != null ? Fill(_player.Replies + "_" + _name, tVars) : null) ?? Fill(_name, tVars);
            if (tJson != null && _name == "mail" && _player != null) tJson = WithoutTaken(tJson, _player.MailsTaken);
            if (tJson != null && _player != null && _extra != null) tJson = WithEvtNpc(tJson, _player);
            return tJson == null ? null : V(tJson, _name + ".json");
        }

        /// <summary>The reply's evtnpc becomes the player's; a reply without one gets the player's.</summary>
        private static string WithEvtNpc(string _json, Player _player)
        {
            System.Text.Json.Nodes.JsonNode tRoot = System.Text.Json.Nodes.JsonNode.Parse(_json);
            if (tRoot["evtnpc"] != null) _player.EvtNpc = tRoot["evtnpc"].ToString();
            else if (_player.EvtNpc != null) tRoot["evtnpc"] = _player.EvtNpc;
            return tRoot.ToJsonString(sJson);
        }

        /// <summary>The mail reply less the mails (mail.ts[].i) the player has taken or deleted.</summary>
        private static string WithoutTaken(string _json, HashSet<string> _taken)
        {
            System.Text.Json.Nodes.JsonNode tRoot = System.Text.Json.Nodes.JsonNode.Parse(_json);
            System.Text.Json.Nodes.JsonArray tTs = tRoot["mail"]["ts"].AsArray();
            foreach (System.Text.Json.Nodes.JsonNode tMail in tTs.Where(m => _taken.Contains(m["i"].ToString())).ToList()) tTs.Remove(tMail);
            return tRoot.ToJsonString(sJson);
        }

        /// <summary>
        /// Reads _name.json from the reply folder and puts each {{var}} as JSON string text;
        /// {{server}} is this server's address. Null when there is no such file.
        /// </summary>
        private string Fill(string _name, Dictionary<string, string> _vars)
        {
            if (_name.IndexOfAny(new[] { '/', '\\', '.' }) >= 0) return null;
            string tPath = Path.Combine(mRepliesDir, _name + ".json");
            if (!File.Exists(tPath)) return null;
            _vars["server"] = BaseUrl;
            return Regex.Replace(File.ReadAllText(tPath), @"\{\{(\w+)\}\}", m =>
            {
                string tValue;
                if (!_vars.TryGetValue(m.Groups[1].Value, out tValue)) tValue = string.Empty;
                string tQuoted = JsonSerializer.Serialize(tValue, sJson);
                return tQuoted.Substring(1, tQuoted.Length - 2);
            });
        }

        private void Remember(Request _req, Response _res)
        {
            mSeen.AddLast(new Seen
            {
                n = ++mSeenCount,
                time = DateTime.Now.ToString("HH:mm:ss.fff"),
                method = _req.Method,
                url = _req.Url,
                host = _req.Host,
                path = _req.Path,
                query = _req.Query,
                status = _res.Status,
                reply = _res.Note,
            });
            while (mSeen.Count > mKeep) mSeen.RemoveFirst();
        }

        /// <summary>Ends every session, as a server restart does: later requests answer er 301.</summary>
        public void EndSessions()
        {
            lock (mLock) foreach (Player tPlayer in mPlayers) tPlayer.Usk = tPlayer.Sgusk = null;
        }

        /// <summary>The last requests seen, oldest first.</summary>
        public List<Seen> SeenRequests()
        {
            lock (mLock) return mSeen.ToList();
        }

        /// <summary>GET /__requests: the last requests, oldest first; ?clear=1 forgets them after.</summary>
        private Response Requests(Request _req)
        {
            string tJson = JsonSerializer.Serialize(mSeen.ToList(), new JsonSerializerOptions(sJson) { IncludeFields = true, WriteIndented = true });
            if (_req.Get("clear") == "1") mSeen.Clear();
            return Response.Text(tJson, "requests", 200, "application/json");
        }
    }
}
