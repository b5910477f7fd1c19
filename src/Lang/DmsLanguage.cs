/*
 * Looks up label text and icon file names by label ID in the shared SystemTables.Labels DataTable.
 * The LabelId overloads pass the enum member's name, not its numeric value, to the string
 * overloads. A blank ID, an unloaded table or no matching row all give an empty string.
 */
using DrawingManagementCommon.Data;
using System;
using System.Linq;

namespace DrawingManagementCommon.Lang
{
    /// <summary>
    /// DMS 言語取得クラス
    /// </summary>
    public class DmsLanguage
    {
        /// <summary>
        /// テキストを取得する
        /// </summary>
        /// <param name="labelid">ラベルＩＤ</param>
        /// <returns>テキスト</returns>
        public static string GetText(LabelId labelid)
        {
            // The enum member's name becomes the LABEL_ID searched for.
            return GetText(labelid.ToString());
        }

        /// <summary>
        /// テキストを取得する
        /// </summary>
        /// <param name="id">ラベルＩＤ</param>
        /// <returns>テキスト</returns>
        public static string GetText(string id)
        {

            string wValue = "";
            if (string.IsNullOrWhiteSpace(id) == false)
            {
                if (SystemTables.Labels != null)
                {
                    // Single quotes are doubled so the ID stays one string literal in the
                    // DataTable.Select filter. For example, a'b becomes 'a''b'.
                    System.Data.DataRow[] datas = SystemTables.Labels.Select("LABEL_ID='" + id.Replace("'", "''") + "'");
                    if (datas.Length != 0)
                    {
                        // Only the first matching row is used. The direct cast needs LABEL_NAME to
                        // hold a string; a DBNull value makes the cast throw.
                        wValue = (string)datas[0]["LABEL_NAME"];
                    }
                }
            }
            return wValue;
        }

        /// <summary>
        /// アイコンファイル名を取得する
        /// </summary>
        /// <param name="labelid">ラベルＩＤ</param>
        /// <returns>アイコンファイル名</returns>
        public static string GetIcon(LabelId labelid)
        {
            return GetIcon(labelid.ToString());
        }

        /// <summary>
        /// アイコンファイル名を取得する
        /// </summary>
        /// <param name="id">ラベルＩＤ</param>
        /// <returns>アイコンファイル名</returns>
        public static string GetIcon(string id)
        {
            string wValue = "";

            if (string.IsNullOrWhiteSpace(id) == false)
            {
                if (SystemTables.Labels != null)
                {
                    System.Data.DataRow[] datas = SystemTables.Labels.Select("LABEL_ID='" + id.Replace("'", "''") + "'");
                    if (datas.Length != 0)
                    {
                        // ToString is used here instead of a cast, so a DBNull ICON value gives an
                        // empty string.
                        wValue = datas[0]["ICON"].ToString();
                    }
                }
            }
            return wValue;
        }
    }
}
