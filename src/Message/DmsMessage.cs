/*
 * Classifies message IDs and resolves message text. The severity checks delegate to StecMessage,
 * while the status and continue checks are done here. GetMessageWithId searches
 * SystemTables.Messages first, then SystemTables.DefaultMessages, which LoadDefaultMessages fills
 * on first need from DefaultMessages*.xml files beside the assembly. Failing both, it uses the ID
 * itself, swaps in fixed text for a few codes, and formats the result with the arguments.
 * SetDefaultMessageItems chooses each entry's text in the application language with a JPN
 * fallback. When an ID repeats, the last entry read replaces the earlier row.
 */
using Stec.Common.Log;
using Stec.Common.Message;

using DrawingManagementCommon.Data;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DrawingManagementCommon.Message
{
    /// <summary>
    /// DMS メッセージ管理クラス
    /// </summary>
    public class DmsMessage
    {
        #region 定数
        /// <summary>
        /// IsCanContinu compares against these IDs by exact, case-sensitive match.
        /// </summary>
        private static string[] _cannotContinueMsgIds = { "C0001", "C0004", "C0006" }; // 処理続行不可能なメッセージID

        /// <summary>剃る用データベースメッセージ区分</summary>
        public const string StatusMessageKbn = "S";
        /// <summary>
        /// IDs beginning with this prefix also count as status messages in IsStatusMessage.
        /// </summary>
        public const string BootStatusMessageKbn = "P";
        #endregion

        #region メソッド
        /// <summary>
        /// 致命的なエラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：致命的なエラーメッセージ)</returns>
        public static bool IsCritical(MessageId id)
        {
            // The enum member's name is passed as the ID string, as in every MessageId overload.
            return StecMessage.IsCritical(id.ToString());
        }

        /// <summary>
        /// 致命的なエラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：致命的なエラーメッセージ)</returns>
        public static bool IsCritical(string id)
        {
            return StecMessage.IsCritical(id);
        }

        /// <summary>
        /// 重警告エラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：重警告エラーメッセージ)</returns>
        public static bool IsExclamation(MessageId id)
        {
            return StecMessage.IsExclamation(id.ToString());
        }

        /// <summary>
        /// 重警告エラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：重警告エラーメッセージ)</returns>
        public static bool IsExclamation(string id)
        {
            return StecMessage.IsExclamation(id);
        }

        /// <summary>
        /// 軽警告エラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：軽警告エラーメッセージ)</returns>
        public static bool IsWarning(MessageId id)
        {
            return StecMessage.IsWarning(id.ToString());
        }

        /// <summary>
        /// 軽警告エラーメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：軽警告エラーメッセージ)</returns>
        public static bool IsWarning(string id)
        {
            return StecMessage.IsWarning(id);
        }

        /// <summary>
        /// 情報メッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：情報メッセージ)</returns>
        public static bool IsInformation(MessageId id)
        {
            return StecMessage.IsInformation(id.ToString());
        }

        /// <summary>
        /// 情報メッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：情報メッセージ)</returns>
        public static bool IsInformation(string id)
        {
            return StecMessage.IsInformation(id);
        }

        /// <summary>
        /// 確認メッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：確認メッセージ)</returns>
        public static bool IsQuestion(MessageId id)
        {
            return StecMessage.IsQuestion(id.ToString());
        }

        /// <summary>
        /// 確認メッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：確認メッセージ)</returns>
        public static bool IsQuestion(string id)
        {
            return StecMessage.IsQuestion(id);
        }

        /// <summary>
        /// ステータスメッセージを判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：ステータスメッセージ)</returns>
        public static bool IsStatusMessage(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return false;
            }
            else
            {
                // Only the first character matters. An ID starting with S or P is a status
                // message; one starting with C is not.
                return id.StartsWith(StatusMessageKbn) || id.StartsWith(BootStatusMessageKbn);
            }
        }

        /// <summary>
        /// 処理続行可能か判別する
        /// </summary>
        /// <param name="id">判別するメッセージID</param>
        /// <returns>判別結果(true：処理続行可能)</returns>
        public static bool IsCanContinu(string id)
        {
            if(string.IsNullOrWhiteSpace(id)) 
            {
                // A null or blank ID is treated as able to continue.
                return true;
            }
            else
            {
                // Array.IndexOf returns -1 when the ID is not in the list, so any other ID can
                // continue.
                return Array.IndexOf(_cannotContinueMsgIds, id) < 0;
            }
        }

        /// <summary>
        /// メッセージ付きメッセージを取得
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="args">置換パラメータ</param>
        /// <returns>メッセージ</returns>
        public static String GetMessageWithId(MessageId id, params Object[] args)
        {
            // Converts the enum to its name and uses the string lookup path.
            return DmsMessage.GetMessageWithId(id.ToString(), args);
        }

        /// <summary>
        /// メッセージ付きメッセージを取得
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="args">置換パラメータ</param>
        /// <returns>メッセージ</returns>
        public static String GetMessageWithId(String id, params object[] args)
        {
            String w_msg = "";
            // A null ID becomes an empty filter value, and quotes are doubled so the ID stays one
            // literal in the Select filter.
            String w_filterId = (id ?? "").Replace("'", "''");

            //データベースからメッセージ取得
            if (SystemTables.Messages != null)
            {
                // An empty or missing database table falls through to the XML defaults.
                if (SystemTables.Messages.Rows.Count > 0)
                {
                    DataRow[] datas = SystemTables.Messages.Select("MESSAGE_ID = '" + w_filterId + "'");
                    if (datas.Length>0)
                    {
                        w_msg = datas[0]["MESSAGE"].ToString();
                    }
                }
            }

            //データベースから見つからない場合は、デフォルトのxmlファイルから取得する。
            if (string.IsNullOrWhiteSpace(w_msg) == true)
            {
                // The defaults load only on first need. LoadDefaultMessages always assigns a
                // table, even an empty one, so later calls never reload.
                if (SystemTables.DefaultMessages== null)
                {
                    //デフォルトメッセージ読み込み
                    DmsMessage.LoadDefaultMessages();
                }

                if (SystemTables.DefaultMessages.Rows.Count > 0)
                {
                    DataRow[] datas = SystemTables.DefaultMessages.Select("MESSAGE_ID = '" + w_filterId + "'");
                    if (datas.Length > 0)
                    {
                        w_msg = datas[0]["MESSAGE"].ToString();
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(w_msg) == true)
            {
                // An ID with no text anywhere is returned as its own message. For a null ID this
                // sets w_msg to null, and null is returned at the end.
                w_msg = id;
            }

            //兼用してたメッセージを直接文字列ハードコーディング（m,fkのはハードコーディングしてるっぽい）
            if (w_msg == "C0001")
            {
                // These fixed texts apply only when w_msg equals the bare code, which happens when
                // neither table had text for that ID.
                w_msg = "予期せぬエラーが発生しました。\nエラー内容:{0}";
            }
            else if (w_msg == "C0006")
            {
                // Placeholder {0} receives the first argument.
                w_msg = "Web通信に失敗しました。エラー内容：{0}";
            }
            else if (w_msg == "C0019")
            {
                // Has no placeholders, so any arguments leave the text unchanged.
                w_msg = "タイムアウトしました。管理者に連絡してください。";
            }
            else if (w_msg == "C0032")
            {
                // Uses four placeholders, {0} to {3}, so it needs four arguments.
                w_msg = "{0} {1}\r\nラインセンスサーバーの設定がありません。\r\nアプリケーションを終了します。\r\n\r\nエラーコード：{2}\r\n{3}";
            }

            //メッセージが取得できている場合は置き換える
            if (string.IsNullOrWhiteSpace(w_msg) == false)
            {
                //置換パラメータがある場合は置換する
                if (Stec.Common.Utility.ArrayUtility.IsNullOrEmpty(args) == false)
                {
                    // Example: a template ending in {0} with args ["timeout"] puts "timeout" in
                    // place of {0}. If args are too few for the placeholders, for example {2} with
                    // one argument, Format throws and the unformatted text is returned.
                    try
                    {
                        w_msg = String.Format(w_msg, args);
                    }
                    catch
                    {
                        // エラー無視
                        return w_msg;
                    }
                }
            }

            // Returns the formatted text, the raw template, the ID itself, or null when the ID was
            // null.
            return w_msg;
        }


        /// <summary>
        /// デフォルトメッセージを読み込む
        /// </summary>
        public static void LoadDefaultMessages()
        {
            // Both columns are strings, matching what GetMessageWithId reads with Select and
            // ToString.
            DataTable w_dt = new DataTable();
            w_dt.Columns.Add("MESSAGE_ID");
            w_dt.Columns.Add("MESSAGE");

            try
            {
                //APIのルートフォルダを設定
                String w_root = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                // The directory is the one holding the executing assembly, not the current working
                // directory.
                DirectoryInfo w_directory = new DirectoryInfo(w_root);
                if (w_directory.Exists)
                {
                    // Only the top folder is searched. The order GetFiles returns decides which
                    // file wins when an ID repeats.
                    FileInfo[] w_fileInfos = w_directory.GetFiles("DefaultMessages*.xml", SearchOption.TopDirectoryOnly);
                    // One set is shared across all files, so a repeated ID is found across files
                    // as well as within one file.
                    HashSet<string> msgIdSet = new HashSet<string>();
                    foreach (FileInfo w_fileInfo in w_fileInfos)
                    {
                        DmsMessage.SetDefaultMessageItems(w_dt, w_fileInfo, msgIdSet);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. Rows added before it stay in the table.
                StecLogger.Fatal(ex);
            }

            // Assigned on both success and failure, so GetMessageWithId does not try the load
            // again.
            SystemTables.DefaultMessages = w_dt;
        }

        /// <summary>
        /// DefaultMessages.xmlファイルから、コントロールとメッセージを取得してテーブルに登録する
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fileInfo"></param>
        private static void SetDefaultMessageItems(DataTable table, FileInfo fileInfo, HashSet<string> idList)
        {
            try
            {
                //システムに設定された自国語
                String w_langcode = SystemVariable.ApplicationLanguage;

                //システムに自国語が設定されていなかった場合にセットされる自国語
                if (string.IsNullOrWhiteSpace(w_langcode))
                {
                    // A blank application language falls back to JPN, the same attribute used as
                    // the fallback below.
                    w_langcode = "JPN";
                }

                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops the document from resolving external DTDs or
                // entities while loading.
                doc.XmlResolver = null;
                doc.Load(fileInfo.FullName);
                // Only add elements directly under the DefaultMessageSettings root are read.
                XmlNodeList nodes = doc.SelectNodes("/DefaultMessageSettings/add");
                if (nodes == null) return;
                foreach (XmlNode node in nodes)
                {

                    XmlAttribute w_attrId = node.Attributes["ID"];
                    if (w_attrId == null || string.IsNullOrWhiteSpace(w_attrId.Value))
                    {
                        // ID 属性がなかったら continue
                        continue;
                    }

                    // The text comes from the attribute whose name equals the language code. A
                    // missing or blank one falls back to the JPN attribute.
                    XmlAttribute w_attrLangcodeValue = node.Attributes[w_langcode];
                    if (w_attrLangcodeValue == null || string.IsNullOrWhiteSpace(w_attrLangcodeValue.Value))
                    {
                        // 言語が指定されていなければ、日本語で取得する
                        w_attrLangcodeValue = node.Attributes["JPN"];
                    }

                    // Entries with no usable text in either language are skipped.
                    if (w_attrLangcodeValue == null || string.IsNullOrWhiteSpace(w_attrLangcodeValue.Value))
                    {
                        // 言語属性がなかったら continue
                        continue;
                    }

                    string w_msgId = w_attrId.Value;
                    string w_msgTxt = w_attrLangcodeValue.Value;

                    DataRow dataRow = table.NewRow();
                    dataRow["MESSAGE_ID"] = w_msgId;
                    // A literal backslash-r-backslash-n sequence in the attribute text becomes a
                    // real line break.
                    dataRow["MESSAGE"] = w_msgTxt.Replace("\\r\\n", Environment.NewLine);
                    // HashSet.Add returns false for an ID already seen. Every earlier row with
                    // that ID is removed, so the new row replaces it.
                    if (idList.Add(w_msgId) == false)
                    {
                        DataRow[] findRows = table.Select("MESSAGE_ID = '" + w_msgId.Replace("'", "''") + "'");
                        if (findRows != null && findRows.Length > 0)
                        {
                            foreach (DataRow findRow in findRows)
                            {
                                table.Rows.Remove(findRow);
                            }
                        }
                    }
                    // The row is added after any older duplicates are removed, so each ID has one
                    // row.
                    table.Rows.Add(dataRow);
                }
            }
            catch (Exception ex)
            {
                // A failure in one file is logged, and LoadDefaultMessages goes on with the next
                // file. Rows already added from this file stay.
                StecLogger.Fatal(ex);
            }
        }
        #endregion
    }

}
