/*
 * Keeps one HttpClient, created when the class is first used and shared by every DmsWebRequest,
 * together with the FileTransSize setting, which is read once at the same time.
 */
using System;
using System.Configuration;
using System.Net.Http;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// Web API通信の共有クライアント
    /// </summary>
    public class DmsHttpClient
    {
        private static readonly DmsHttpClient instance = new DmsHttpClient();

        /// <summary>
        /// 全てのDmsWebRequestが使うHttpClient
        /// </summary>
        public HttpClient Client { get; private set; }

        /// <summary>
        /// 送信できるファイルの最大サイズ(MB)。アプリケーション設定 FileTransSize から取得
        /// </summary>
        public int FileTransSize { get; private set; }

        private DmsHttpClient()
        {
            Client = new HttpClient();
            // A missing FileTransSize gives 0 through Convert.ToInt32(null); a non-numeric value
            // throws when the class is first used.
            FileTransSize = Convert.ToInt32(ConfigurationManager.AppSettings["FileTransSize"]);
        }

        /// <summary>
        /// 唯一のインスタンスを返す
        /// </summary>
        public static DmsHttpClient GetInstance()
        {
            return instance;
        }
    }
}
