// Stand-in for the system's web API server, which can't be had here: an HttpListener on 127.0.0.1
// that answers the calls the library makes (shared/PROTOCOL.md) from its own data and state. The
// licence part stands in for a licence server and always refuses.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace WebApiStandIn
{
    public class StandInServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly string dataDir;
        private readonly string logDir;
        private readonly object gate = new object();
        private readonly Dictionary<string, string> tickets = new Dictionary<string, string>();
        private readonly List<JObject> locks = new List<JObject>();
        private readonly Dictionary<string, byte[]> uploaded = new Dictionary<string, byte[]>();

        /// <summary>A file answer: its bytes and the name sent in Content-Disposition.</summary>
        private class FileAnswer
        {
            public byte[] Bytes;
            public string Name;
        }

        public StandInServer(int port, string dataDir, string logDir)
        {
            this.dataDir = dataDir;
            this.logDir = logDir;
            data = JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "data.json")));
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public string BaseUrl { get; private set; }

        /// <summary>The option rows (OPTION_ID, OPTION_VALUE) the server works by and SystemLoad hands out.</summary>
        public JArray Options { get { return (JArray)data["Options"]; } }

        public void Start()
        {
            Directory.CreateDirectory(logDir);
            listener.Start();
            Task.Run(Loop);
        }

        public void Dispose()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        private async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync().ConfigureAwait(false); }
                catch (Exception) { return; }
                var _ = Task.Run(() => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            try
            {
                string api = ctx.Request.Url.Segments.Last();
                var files = new List<FileAnswer>();
                JObject req = ReadRequest(ctx.Request, files);
                object answer;
                lock (gate)
                {
                    answer = Dispatch(api, req, files, ctx.Request.RemoteEndPoint.Address.ToString());
                }
                var file = answer as FileAnswer;
                byte[] body;
                if (file != null)
                {
                    res.ContentType = "application/octet-stream";
                    res.AddHeader("Content-Disposition", "attachment; filename=\"" + Uri.EscapeDataString(file.Name) + "\"");
                    body = file.Bytes;
                }
                else
                {
                    res.ContentType = "application/json; charset=utf-8";
                    body = Encoding.UTF8.GetBytes(((JObject)answer).ToString(Formatting.None));
                }
                res.ContentLength64 = body.Length;
                res.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                res.StatusCode = 500;
                byte[] body = Encoding.UTF8.GetBytes(ex.Message);
                res.OutputStream.Write(body, 0, body.Length);
            }
            finally
            {
                res.Close();
            }
        }

        private static JObject ReadRequest(HttpListenerRequest request, List<FileAnswer> files)
        {
            if (request.ContentType != null && request.ContentType.StartsWith("multipart/"))
            {
                var content = new StreamContent(request.InputStream);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType);
                JObject json = null;
                foreach (var part in content.ReadAsMultipartAsync().Result.Contents)
                {
                    var disposition = part.Headers.ContentDisposition;
                    if (disposition.Name.Trim('"') == "json")
                        json = JObject.Parse(part.ReadAsStringAsync().Result);
                    else
                        files.Add(new FileAnswer { Name = Uri.UnescapeDataString(disposition.FileName.Trim('"')), Bytes = part.ReadAsByteArrayAsync().Result });
                }
                return json;
            }
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        private object Dispatch(string api, JObject req, List<FileAnswer> files, string ip)
        {
            switch (api)
            {
                case "SystemLoadAPI":
                    return new JObject { ["Labels"] = data["Labels"], ["Messages"] = data["Messages"], ["Options"] = data["Options"], ["MessageId"] = "" };
                case "LoginAPI":
                    return Login(req);
                case "LoginTicketAPI":
                    return LoginTicket(req);
                case "ErrorLoggerAPI":
                case "PrintoutLogAPI":
                    File.AppendAllText(Path.Combine(logDir, api.Replace("API", ".log")), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + req.ToString(Formatting.None) + Environment.NewLine);
                    return Message("");
            }
            JObject user = Caller(req);
            if (user == null) return Message("C0004");
            string userId = (string)user["USER_ID"];
            string machine = (string)req["MachineName"];
            switch (api)
            {
                case "HaitaLockAPI":
                    return new JObject { ["HaitaInfo"] = new JArray(((JArray)req["HaitaList"]).Select(i => TakeLock((JObject)i, user, ip))), ["MessageId"] = "" };
                case "HaitaLockCheckSingleKeyAPI":
                    return new JObject { ["HaitaInfo"] = new JArray(((JArray)req["HaitaList"]).SelectMany(i => locks.Where(l => SameLock(l, (JObject)i, false)))), ["MessageId"] = "" };
                case "HaitaReleaseAPI":
                    foreach (JObject i in req["HaitaList"])
                        locks.RemoveAll(l => SameLock(l, i, true) && (string)l["HAITA_USER_ID"] == userId);
                    return Message("");
                case "DownloadRealFileAPI":
                    {
                        JObject record, file;
                        if (!FindFile((string)req["FILE_ID"], out record, out file)) return Message("E0086");
                        if ((string)req["IS_EDIT"] == "1")
                        {
                            file["CO_USER_ID"] = userId;
                            file["DOWNLOAD_PC"] = machine;
                        }
                        return new FileAnswer { Name = (string)file["FILE_NAME"] + (string)file["DOC_KIND_KBN"], Bytes = FileBytes(file) };
                    }
                case "DownloadPdfAPI":
                    {
                        JObject record = Records.FirstOrDefault(r => (string)r["RECORD_ID"] == (string)req["RECORD_ID"]);
                        if (record == null) return Message("E0086");
                        return new FileAnswer { Name = (string)record["RECORD_NAME"] + ".pdf", Bytes = File.ReadAllBytes(Path.Combine(dataDir, "pdf", (string)record["PDF"])) };
                    }
                case "DownloadPCAPI":
                    {
                        JObject record, file;
                        if (!FindFile((string)req["FILE_ID"], out record, out file)) return Message("E0086");
                        string pc = (string)file["DOWNLOAD_PC"] ?? "";
                        return new JObject { ["CHECK_FLAG"] = pc == "" || pc == machine ? "1" : "0", ["DOWNLOAD_PC"] = pc, ["MessageId"] = "" };
                    }
                case "FileUploadAPI":
                    return Upload(req, files, userId);
                case "FileUploadCheckAPI":
                    {
                        var ids = req["RecordIds"] as JArray;
                        var mine = new JArray();
                        foreach (var record in Records.Where(r => ids == null || ids.Any(i => (string)i == (string)r["RECORD_ID"])))
                        {
                            foreach (JObject file in record["Files"].Where(f => (string)f["CO_USER_ID"] == userId))
                            {
                                string pc = (string)file["DOWNLOAD_PC"] ?? "";
                                mine.Add(pc == machine ? RecordFile(record, file, "") : RecordFile(record, file, "E0061", pc));
                            }
                        }
                        return new JObject { ["CheckDownloadMine"] = mine, ["MessageId"] = "" };
                    }
                case "CheckInOnlyAPI":
                    {
                        var done = new JArray();
                        var errors = new JArray();
                        foreach (string id in req["RecordIds"].Values<string>().Distinct())
                        {
                            JObject record = Records.FirstOrDefault(r => (string)r["RECORD_ID"] == id);
                            var mine = record == null ? new List<JObject>() : record["Files"].Cast<JObject>().Where(f => (string)f["CO_USER_ID"] == userId).ToList();
                            if (mine.Count == 0)
                            {
                                errors.Add(record == null ? new JObject { ["RECORD_ID"] = id, ["MessageId"] = "E0086" } : RecordFile(record, (JObject)record["Files"][0], "E0062"));
                                continue;
                            }
                            foreach (JObject file in mine)
                            {
                                file["CO_USER_ID"] = "";
                                file["DOWNLOAD_PC"] = "";
                            }
                            record["KAITEI_NO"] = (int)record["KAITEI_NO"] + 1;
                            done.Add(RecordFile(record, mine[0], ""));
                        }
                        return new JObject { ["CheckinRecords"] = done, ["ErrorRecords"] = errors, ["MessageId"] = "" };
                    }
            }
            return Message("C0001", "unknown API " + api);
        }

        private IEnumerable<JObject> Records { get { return data["Records"].Cast<JObject>(); } }

        private JObject Login(JObject req)
        {
            JObject user = data["Users"].Cast<JObject>().FirstOrDefault(u => (string)u["USER_ID"] == (string)req["Txt_UserId"] && (string)u["PASSWORD"] == (string)req["Txt_Password"]);
            if (user == null) return Message("C0004");
            string shoriDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");
            string randamKey = Guid.NewGuid().ToString("N");
            tickets[(string)user["USER_ID"] + "\n" + shoriDate] = Sha256(randamKey + shoriDate);
            JObject answer = UserAnswer(user);
            answer["ShoriDate"] = shoriDate;
            answer["RandamKey"] = randamKey;
            if (Options.Any(o => (string)o["OPTION_ID"] == "LICENSE_MANAGEMENT" && (string)o["OPTION_VALUE"] == "1"))
            {
                // Licence server stand-in: it has no licences to give, so every check is refused.
                answer["FeatureName"] = "DMS-CLIENT";
                answer["LoginVersion"] = typeof(StandInServer).Assembly.GetName().Version.ToString();
                answer["CheckLicense"] = "0";
                answer["CountCheck"] = "0";
                answer["LastErrCode"] = 2;
                answer["LastErrMsg"] = "No licence is available for this feature.";
            }
            return answer;
        }

        private JObject LoginTicket(JObject req)
        {
            JObject user = Caller(req);
            return user == null ? Message("C0004") : UserAnswer(user);
        }

        /// <summary>The user whose issued ticket the call carries, else null.</summary>
        private JObject Caller(JObject req)
        {
            string ticket;
            string userId = (string)req["UserId"];
            if (!tickets.TryGetValue(userId + "\n" + (string)req["ShoriDate"], out ticket) || ticket != (string)req["LoginTicket"]) return null;
            return data["Users"].Cast<JObject>().First(u => (string)u["USER_ID"] == userId);
        }

        private JObject UserAnswer(JObject user)
        {
            var info = new JObject();
            foreach (string key in new[] { "USER_NAME", "ADMIN_FLG", "ROLL_ID", "SSO_FLG" }) info[key] = user[key];
            var rolls = data["RollPg"].Where(r => (string)r["ROLL_ID"] == (string)user["ROLL_ID"]).Select(r => new JObject { ["PG_ID"] = r["PG_ID"], ["SECURITY"] = r["SECURITY"] });
            return new JObject { ["UserInfo"] = info, ["RollPgList"] = new JArray(rolls), ["MessageId"] = "" };
        }

        private JObject TakeLock(JObject item, JObject user, string ip)
        {
            JObject held = locks.FirstOrDefault(l => SameLock(l, item, true));
            if (held == null)
            {
                held = new JObject
                {
                    ["HAITA_KBN"] = item["HAITA_KBN"], ["KEY1"] = item["KEY1"], ["KEY2"] = item["KEY2"],
                    ["HAITA_USER_ID"] = user["USER_ID"], ["HAITA_USER_NAME"] = user["USER_NAME"], ["HAITA_USER_IP"] = ip,
                    ["HAITA_DATE"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ["HAITA_KBN_NAME"] = item["HAITA_KBN"]
                };
                locks.Add(held);
            }
            return (JObject)held.DeepClone();
        }

        private static bool SameLock(JObject a, JObject b, bool withKey2)
        {
            return (string)a["HAITA_KBN"] == (string)b["HAITA_KBN"] && (string)a["KEY1"] == (string)b["KEY1"] && (!withKey2 || (string)a["KEY2"] == (string)b["KEY2"]);
        }

        private JObject Upload(JObject req, List<FileAnswer> files, string userId)
        {
            var items = req["UploadItems"] as JArray ?? new JArray(new JObject { ["FILE_ID"] = req["FILE_ID"] });
            var done = new JArray();
            var errors = new JArray();
            for (int i = 0; i < files.Count; i++)
            {
                string fileId = (string)items[i]["FILE_ID"];
                JObject record, file;
                if (!FindFile(fileId, out record, out file))
                {
                    errors.Add(new JObject { ["FILE_ID"] = fileId, ["FILE_NAME"] = files[i].Name, ["MessageId"] = "E0086" });
                    continue;
                }
                string owner = (string)file["CO_USER_ID"] ?? "";
                string pc = (string)file["DOWNLOAD_PC"] ?? "";
                if ((owner != "" && owner != userId) || (req["MachineName"] != null && pc != "" && pc != (string)req["MachineName"]))
                {
                    errors.Add(RecordFile(record, file, "E0061", pc));
                    continue;
                }
                uploaded[fileId] = files[i].Bytes;
                done.Add(RecordFile(record, file, ""));
            }
            return new JObject { ["UploadedFiles"] = done, ["ErrorFiles"] = errors, ["MessageId"] = "" };
        }

        private bool FindFile(string fileId, out JObject record, out JObject file)
        {
            foreach (JObject r in Records)
            {
                foreach (JObject f in r["Files"])
                {
                    if ((string)f["FILE_ID"] == fileId)
                    {
                        record = r;
                        file = f;
                        return true;
                    }
                }
            }
            record = file = null;
            return false;
        }

        private byte[] FileBytes(JObject file)
        {
            byte[] bytes;
            return uploaded.TryGetValue((string)file["FILE_ID"], out bytes) ? bytes : File.ReadAllBytes(Path.Combine(dataDir, "files", (string)file["CONTENT"]));
        }

        /// <summary>A file of a record, under DmsRecordFile's property names.</summary>
        private static JObject RecordFile(JObject record, JObject file, string messageId, params string[] args)
        {
            var o = new JObject();
            foreach (string key in new[] { "FILE_ID", "FILE_NAME", "DOC_KIND_KBN", "OI_NO", "CO_USER_ID", "DOWNLOAD_PC", "MAIN_FILE_FLG" }) o[key] = file[key];
            foreach (string key in new[] { "RECORD_ID", "RECORD_NAME", "KAITEI_NO" }) o[key] = record[key];
            o["MessageId"] = messageId;
            o["ResMessageArgs"] = new JArray(args);
            return o;
        }

        private static JObject Message(string id, params string[] args)
        {
            return new JObject { ["MessageId"] = id, ["MessageParams"] = new JArray(args) };
        }

        private static string Sha256(string text)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }
    }
}
