/*
 * Sends one POST to the web API and keeps what comes back. The parameters set on the instance go
 * out as one JSON object, together with the user ID, login ticket, ShoriDate, PgId, ProcId,
 * ProcName and language. That object is sent alone, or as the "json" part of a multipart upload.
 * DoPostAsync, DoDownload and both uploads build their content and call Send, which blocks on a
 * thread-pool task, so the Task they return is already complete. Send then shows the server's
 * message ID, or C0006 on failure, through the Generic event or DMSMessageBox, while
 * SendExceptionAsync posts in the background.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using Newtonsoft.Json.Linq;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// Web API要求クラス。パラメータと識別情報を1つのJSONとしてPOSTし、応答JSONを保持する。
    /// </summary>
    public class DmsWebRequest : IDisposable
    {
        /// <summary>汎用イベントデリゲート</summary>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        /// <summary>メッセージ表示の通知(購読者が無ければDMSMessageBoxで表示)</summary>
        public static event GenericEventHandler Generic;

        /// <summary>
        /// Setting a key again replaces its value; a key equal to one of the identity names is
        /// overwritten in BuildJson.
        /// </summary>
        private Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>
        /// The ticket and ShoriDate stay empty unless the UserInfo constructor is used.
        /// </summary>
        private string loginTicket = "";
        private string shoriDate = "";

        public WebAPIDefine WebAPI { get; set; }
        public string ProcName { get; set; }
        public ProcDefine ProcId { get; set; }
        public string UserId { get; set; }
        public string PgId { get; set; }

        /// <summary>応答JSON</summary>
        public JObject ResJson { get; private set; } = new JObject();
        public string ResMessageId { get; private set; } = "";
        public string[] ResMessageArgs { get; private set; }
        /// <summary>Content-Dispositionで送られたファイル名(パーセントエンコードのまま)</summary>
        public string DownloadFileName { get; private set; }

        public DmsWebRequest()
        {
        }

        public DmsWebRequest(UserInfo userInfo, string pgId)
        {
            UserId = userInfo.UserId;
            loginTicket = userInfo.LoginTicket;
            shoriDate = userInfo.ShoriDate;
            PgId = pgId;
        }

        /// <summary>
        /// A null form gives a null PgId, which is sent as JSON null.
        /// </summary>
        public DmsWebRequest(DmsBaseForm form)
            : this(UserInfo.GetInstance(), form == null ? null : EnumUtility.GetDescription(form.GamenId))
        {
        }

        public void SetParams(string key, object value)
        {
            parameters[key] = value;
        }

        public void SetParams(Request key, object value)
        {
            SetParams(key.ToString(), value);
        }

        public T DeserializeObject<T>(string key)
        {
            JToken token = ResJson[key];
            // A missing key gives default(T): null for tables and strings, 0 for numbers.
            return token == null ? default(T) : token.ToObject<T>();
        }

        public Task<bool> DoPostAsync(bool isShowMessage, string option)
        {
            // The whole exchange runs inside Send before FromResult wraps its result, so awaiting
            // this returns at once.
            return Task.FromResult(Send(JsonContent(), isShowMessage, null, null));
        }

        public Task<bool> DoDownload(string folder, string fileName, bool isShowMessage, bool isPdf)
        {
            return Task.FromResult(Send(JsonContent(), isShowMessage, folder, fileName));
        }

        public Task<bool> FileuploadAsync(List<string> files, bool isShowMessage)
        {
            // Each part is named after the file without its folder. A missing local file throws
            // from ReadAllBytes before Send is entered, so the exception reaches the caller
            // instead of becoming C0006.
            return Task.FromResult(Send(BuildMultipart(files.Select(f => Tuple.Create(f, Path.GetFileName(f)))), isShowMessage, null, null));
        }

        public Task<bool> FileuploadAsync(List<DmsFileUploadItem> items, bool isShowMessage)
        {
            // The item metadata goes into the JSON part as UploadItems, in the same order as the
            // file parts.
            SetParams("UploadItems", items.Select(i => new { i.RECORD_ID, i.FILE_ID, i.DOC_KIND_KBN, i.FILE_NAME, i.MAIN_FILE_FLG, i.Drag_Drop_Flag }).ToList());
            return Task.FromResult(Send(BuildMultipart(items.Select(i => Tuple.Create(i.LocalPath, i.FileName))), isShowMessage, null, null));
        }

        /// <summary>
        /// 例外をエラーログに送る。完了を待たず、例外を投げない。
        /// </summary>
        public Task SendExceptionAsync(Exception ex)
        {
            try
            {
                // WebAPI and the three parameters stay set on this instance after the call.
                WebAPI = WebAPIDefine.ErrorLogger;
                SetParams("ExceptionType", ex.GetType().FullName);
                SetParams("ExceptionMessage", ex.Message);
                SetParams("StackTrace", ex.StackTrace);
                // The body and URL are built on the calling thread before Task.Run, so later
                // changes to this instance do not alter the post.
                var content = JsonContent();
                string url = Url;
                return Task.Run(async () =>
                {
                    try
                    {
                        using (content)
                        using (await DmsHttpClient.GetInstance().Client.PostAsync(url, content).ConfigureAwait(false)) { }
                    }
                    catch (Exception e)
                    {
                        // A failed post is only logged at Debug level, and the returned task still
                        // completes without a fault.
                        StecLogger.Debug("SendException failed: " + e.Message);
                    }
                });
            }
            catch (Exception e)
            {
                StecLogger.Debug("SendException failed: " + e.Message);
                return Task.FromResult(0);
            }
        }

        public void Dispose()
        {
            // Only the parameters are cleared; the shared HttpClient stays open for other
            // requests.
            parameters.Clear();
        }

        private string Url
        {
            // No separator goes between Context and the WebAPI description: with APIUrl A, Context
            // C and description D, the URL is A/CD.
            get { return SystemVariable.APIUrl + "/" + SystemVariable.Context + EnumUtility.GetDescription(WebAPI); }
        }

        private HttpContent JsonContent()
        {
            return new StringContent(BuildJson(), Encoding.UTF8, "application/json");
        }

        private string BuildJson()
        {
            var json = new JObject();
            foreach (var p in parameters)
            {
                // Null becomes JSON null; JToken.FromObject turns anonymous objects and lists into
                // JSON objects and arrays.
                json[p.Key] = p.Value == null ? JValue.CreateNull() : JToken.FromObject(p.Value);
            }
            // These identity fields are written after the parameters, so they replace any
            // parameters with the same keys.
            json[Request.UserId.ToString()] = UserId;
            json[Request.LoginTicket.ToString()] = loginTicket;
            json[Request.ShoriDate.ToString()] = shoriDate;
            json[Request.PgId.ToString()] = PgId;
            json[Request.ProcId.ToString()] = ProcId.ToString();
            json[Request.ProcName.ToString()] = ProcName;
            json[Request.Language.ToString()] = SystemVariable.ApplicationLanguage;
            return json.ToString();
        }

        private HttpContent BuildMultipart(IEnumerable<Tuple<string, string>> files)
        {
            var content = new MultipartFormDataContent();
            content.Add(JsonContent(), "json");
            foreach (var f in files)
            {
                content.Add(new ByteArrayContent(File.ReadAllBytes(f.Item1)), Request.UploadFile.ToString(), Uri.EscapeDataString(f.Item2));
            }
            return content;
        }

        /// <summary>
        /// 通信はUIスレッドを使わずに行い、メッセージは呼出し元のスレッドで扱う。
        /// </summary>
        private bool Send(HttpContent content, bool isShowMessage, string folder, string fileName)
        {
            bool result;
            // Cleared first, so a message left by an earlier call on this instance is not shown
            // again.
            ResMessageId = "";
            ResMessageArgs = null;
            string url = Url;
            try
            {
                // SendCoreAsync runs on the thread pool and its awaits use ConfigureAwait(false),
                // so blocking a UI thread here does not deadlock waiting on that thread.
                result = Task.Run(() => SendCoreAsync(url, content, folder, fileName)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown as C0006 with the innermost exception's message.
                // This covers a non-success status from EnsureSuccessStatusCode and a body that is
                // not JSON.
                StecLogger.Fatal(url, ex);
                ShowMessage(isShowMessage, "C0006", new object[] { ex.GetBaseException().Message });
                return false;
            }
            // A server message is shown whatever the result, so a successful call can still show
            // one.
            if (!string.IsNullOrEmpty(ResMessageId))
            {
                ShowMessage(isShowMessage, ResMessageId, ResMessageArgs);
            }
            return result;
        }

        private async Task<bool> SendCoreAsync(string url, HttpContent content, string folder, string fileName)
        {
            using (content)
            using (var res = await DmsHttpClient.GetInstance().Client.PostAsync(url, content).ConfigureAwait(false))
            {
                res.EnsureSuccessStatusCode();
                var disposition = res.Content.Headers.ContentDisposition;
                // A body is saved as a file only when a folder was given and the response has
                // Content-Disposition; otherwise it is parsed as JSON.
                if (folder != null && disposition != null)
                {
                    // Take a header file name a%20b.txt in quotes and no fileName:
                    // DownloadFileName becomes a%20b.txt and the file is saved as "a b.txt". A
                    // given fileName is used unchanged for the file and escaped for
                    // DownloadFileName.
                    DownloadFileName = fileName != null ? Uri.EscapeDataString(fileName) : disposition.FileName.Trim('"');
                    Directory.CreateDirectory(folder);
                    // File.Create replaces an existing file of the same name.
                    using (var file = File.Create(Path.Combine(folder, fileName ?? Uri.UnescapeDataString(DownloadFileName))))
                    {
                        await res.Content.CopyToAsync(file).ConfigureAwait(false);
                    }
                    return true;
                }
                ResJson = JObject.Parse(await res.Content.ReadAsStringAsync().ConfigureAwait(false));
                ResMessageId = (string)ResJson[Request.MessageId.ToString()] ?? "";
                JToken args = ResJson[Request.MessageParams.ToString()];
                ResMessageArgs = args == null || args.Type == JTokenType.Null ? null : args.ToObject<string[]>();
                // A plain post counts as success whenever the status was success, whatever
                // MessageId says. A download that received JSON instead of a file returns false,
                // and Send still shows the JSON's message.
                return folder == null;
            }
        }

        private static void ShowMessage(bool isShowMessage, string id, object[] args)
        {
            // With isShowMessage false neither the event nor a box is used, and the caller learns
            // of a failure only from the false result.
            if (!isShowMessage) return;
            // When anything subscribes to Generic, it receives "ShowMessageBox" with the ID and
            // arguments, and no box is shown here.
            if (Generic != null)
            {
                Generic(null, new DmsGenericEventArgs("ShowMessageBox", new object[] { id, args }));
            }
            else
            {
                DMSMessageBox.ShowMessage(id, args);
            }
        }
    }
}
