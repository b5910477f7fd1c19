/*
 * Reads on/off and mode settings from the rows of SystemTables.Options. Each row's OPTION_ID text
 * is matched against the name of a private enum member, and its OPTION_VALUE is read as text.
 * Every public getter goes through getValue, which scans the table on each call, so nothing is
 * cached and a reloaded table is seen at once. Most getters treat only "1" as on. IsSaiban and
 * IsAttributeEditableMode treat anything but "0" as on, and IsRecordNameEditable accepts "0" or
 * "2". When the table is null or a row is missing, getValue returns an empty string, and each
 * getter maps it by its own rule.
 */
using DrawingManagementCommon.Data;

using Stec.Common.Log;

namespace DrawingManagementCommon.Option
{
    /// <summary>
    /// オプションマスターの設定値を保持するクラスです。
    /// </summary>
    public class OptionSettings
    {
        #region enumList
        /// <summary>
        /// オプションの各項目定義
        /// </summary>
        private enum OPTION_ID : int
        {
            /// <summary>採番フラグ</summary>
            SAIBAN,
            /// <summary>自己承認フラグ</summary>
            SELF_APPROVAL,
            /// <summary>ファイル添付・一括承認フラグ</summary>
            LINK_BULK_APPROVAL,
            /// <summary>承認ルート共通利用フラグ</summary>
            SHONIN_ROOT_COMMON_USE,
            /// <summary>ToDo表示ファイル未登録フラグ</summary>
            TODO_DISPLAY_FILE_UNREGISTED,
            /// <summary>ToDo表示チェックアウトフラグ</summary>
            TODO_DISPLAY_CHECKOUT,
            /// <summary>ToDo表示未適用フラグ</summary>
            TODO_DISPLAY_UNAPPLIED,
            /// <summary>ToDo表示自分承認フラグ</summary>
            TODO_DISPLAY_ME_APPLOVAL,
            /// <summary>社内標準処理フラグ</summary>
            SHONIN_STAMP,
            /// <summary>ToDo表示承認済みフラグ</summary>
            TODO_DISPLAY_APPROVED,
            /// <summary>メール通知利用フラグ</summary>
            USE_MAIL_NOTICE,
            /// <summary>グループ管理利用フラグ</summary>
            DISABLE_GROUP_CONFIG,
            /// <summary>契約書管理利用フラグ</summary>
            KEIYAKUSHO_KANRI,
            /// <summary>利用ワークフロー</summary>
            WORKFLOW,
            /// <summary>チェックアウト時属性ダイアログ起動フラグ</summary>
            CHECKOUT_PROPERTY_OPEN,
            /// <summary>PDFViewer:サムネイル表示フラグ</summary>
            PDF_VIEWER_NAVPANES,
            /// <summary>PDFViewer:ツールバー表示フラグ</summary>
            PDF_VIEWER_TOOLBAR,
            /// <summary>ファイル屋厳密化フラグ</summary>
            CHECK_HALF_SIZE_STRICT,
            /// <summary>Adobeコントロールフラグ</summary>
            USE_ADOBE_CONTROL,
            /// <summary>ライセンス管理利用フラグ</summary>
            LICENSE_MANAGEMENT,
            /// <summary>共通ツリー利用フラグ</summary>
            COMMON_FOLDER_TREE,
            /// <summary>プリント時にShrinkしたくない場合</summary>
            PRINT_NO_SHRINK,
            /// <summary>属性ダイアログ、属性管理の文字種は複数行にするか初期化</summary>
            TEXT_ZOKUSEI_MULTI_LINE,
            /// <summary>フォルダツリー：フォルダ一覧検索時、最下層に移動後オープン状態を保持</summary>
            SEARCH_LAST_NODE_OPENING,
            /// <summary>属性ダイアログ：仕掛中の図面などマルチチェックアウトされているファイルに変更操作を行った際のアラート廃止</summary>
            ATTRIBUTE_EDITABLE_MODE,
        }

        /// <summary>
        /// Compared as an exact string against the OPTION_VALUE text, so a value such as " 1" or
        /// "true" is not equal to ON.
        /// </summary>
        private const string ON = "1";
        /// <summary>
        /// Only IsSaiban and IsAttributeEditableMode test against OFF, so for them any value other
        /// than "0" counts as on, including a missing row or a null table.
        /// </summary>
        private const string OFF = "0";
        #endregion

        #region データ取得メソッド

        /// <summary>
        /// 採番フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsSaiban()
        {
            // The SAIBAN row also carries a mode that IsRecordNameEditable reads. Here every value
            // but "0" gives true, so "2" and a missing row both yield true.
            string optionStr = getValue(OPTION_ID.SAIBAN);
            if (optionStr != OFF)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 自己承認フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsSelfApproval()
        {
            // Strict test: only the exact text "1" gives true, while "0", any other text, a
            // missing row and a null table all give false. Every getter below that compares with
            // ON follows this same rule.
            string optionStr = getValue(OPTION_ID.SELF_APPROVAL);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ファイル添付・一括承認フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsLinkBlukApproval()
        {
            string optionStr = getValue(OPTION_ID.LINK_BULK_APPROVAL);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 承認ルート共通利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsShoninMasterCommonUse()
        {
            string optionStr = getValue(OPTION_ID.SHONIN_ROOT_COMMON_USE);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToDo表示ファイル未登録フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTodoDisplayFileUnregisted()
        {
            string optionStr = getValue(OPTION_ID.TODO_DISPLAY_FILE_UNREGISTED);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToDo表示チェックアウトフラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTodoDisplayCheckout()
        {
            string optionStr = getValue(OPTION_ID.TODO_DISPLAY_CHECKOUT);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToDo表示未適用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTodoDisplayUnapplied()
        {
            string optionStr = getValue(OPTION_ID.TODO_DISPLAY_UNAPPLIED);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToDo表示自分承認フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTodoDisplayMeApploval()
        {
            string optionStr = getValue(OPTION_ID.TODO_DISPLAY_ME_APPLOVAL);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ToDo表示承認済みフラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTodoDisplayApploved()
        {
            string optionStr = getValue(OPTION_ID.TODO_DISPLAY_APPROVED);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 社内標準処理フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsShoninStamp()
        {
            string optionStr = getValue(OPTION_ID.SHONIN_STAMP);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// メール通知利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsUseMailNotice()
        {
            string optionStr = getValue(OPTION_ID.USE_MAIL_NOTICE);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// グループ管理利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsDisableGroupConfig()
        {
            string optionStr = getValue(OPTION_ID.DISABLE_GROUP_CONFIG);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 契約書管理利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsKeiyakusyoKanri()
        {
            string optionStr = getValue(OPTION_ID.KEIYAKUSHO_KANRI);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 利用ワークフローフラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsWorkflow()
        {
            // Reduced to a yes/no test against "1", so any other value the WORKFLOW row holds
            // reads as false.
            string optionStr = getValue(OPTION_ID.WORKFLOW);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// チェックアウト時属性ダイアログ起動フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsCheckoutPropertyOpen()
        {
            string optionStr = getValue(OPTION_ID.CHECKOUT_PROPERTY_OPEN);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ファイル屋厳密化フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsCheckHalfSizeStrict()
        {
            string optionStr = getValue(OPTION_ID.CHECK_HALF_SIZE_STRICT);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// PDFViewer:サムネイル表示フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool PdfViewerNavpanes()
        {
            // PdfViewerNavpanes and PdfViewerToolbar lack the Is prefix but follow the same
            // "1"-only rule as the other flag getters.
            string optionStr = getValue(OPTION_ID.PDF_VIEWER_NAVPANES);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// PDFViewer:ツールバー表示フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool PdfViewerToolbar()
        {
            string optionStr = getValue(OPTION_ID.PDF_VIEWER_TOOLBAR);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 図番の入力可否判定フラグを取得します。
        /// これがONの場合は、属性ダイアログでの図番変更が行えます
        /// </summary>
        /// <returns>可：ture</returns>
        public static bool IsRecordNameEditable()
        {
            // Starts false, so a missing row, a null table or any value other than "0" and "2"
            // leaves the record name read-only.
            bool isEditable = false;

            // Reads the same SAIBAN row as IsSaiban, but as a mode. For example, "0" gives true
            // here and false from IsSaiban, "2" gives true from both, and "1" gives false here and
            // true from IsSaiban.
            switch (getValue(OPTION_ID.SAIBAN))
            {
                case "0": // 手入力
                case "2":
                    isEditable = true;
                    break;
            }
            return isEditable;
        }

        /// <summary>
        /// Adobeコントロール利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsUserAdobeControl()
        {
            // Like the other flag getters, this returns false while the option table is not
            // loaded, so anything gated on it stays off until the options are read.
            string optionStr = getValue(OPTION_ID.USE_ADOBE_CONTROL);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンス管理フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsLicenseManagement()
        {
            string optionStr = getValue(OPTION_ID.LICENSE_MANAGEMENT);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 共通ツリー利用フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsCommonFolderTree()
        {
            string optionStr = getValue(OPTION_ID.COMMON_FOLDER_TREE);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// プリント時にShrinkしたくない場合フラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsPrintNoShrink()
        {
            string optionStr = getValue(OPTION_ID.PRINT_NO_SHRINK);
            if (optionStr == ON)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 属性ダイアログ、属性管理の文字種は複数行にするかのフラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsTextZokuseiMultiLine()
        {
            string optionStr = getValue(OPTION_ID.TEXT_ZOKUSEI_MULTI_LINE);
            return (optionStr == ON);
        }

        /// <summary>
        /// フォルダツリー：フォルダ一覧検索時、最下層に移動後オープン状態を保持するのフラグの取得を行います。
        /// </summary>
        /// <returns>不可:false/可:true</returns>
        public static bool IsSearchLastNodeOpening()
        {
            string optionStr = getValue(OPTION_ID.SEARCH_LAST_NODE_OPENING);
            return (optionStr == ON);
        }
        #endregion

        /// <summary>
        /// Every member is static and there is no instance state, so this constructor does nothing.
        /// </summary>
        public OptionSettings()
        {
        }

        /// <summary>
        /// デバッグ情報を出力する。
        /// </summary>
        public static void outSettings()
        {
            // With no table loaded nothing is logged, whereas the getters then fall back to their
            // own defaults.
            if (SystemTables.Options == null) { return; }

            // Logs each row in table order, including rows whose OPTION_ID matches no enum member.
            // The log can therefore show settings that no getter here reads.
            foreach (System.Data.DataRow dr in SystemTables.Options.Rows)
            {
                // Uses the same "1" test as most getters, so a row holding "2" is logged as OFF
                // even though IsSaiban and IsRecordNameEditable treat "2" as true.
                if (dr["OPTION_VALUE"].ToString() == ON)
                {
                    StecLogger.Info(string.Format("{0} : ON ", dr["OPTION_ID"]));
                }
                else
                {
                    StecLogger.Info(string.Format("{0} : OFF ", dr["OPTION_ID"]));
                }
            }
        }

        /// <summary>
        /// 属性編集可：属性変更操作を制限しない
        /// 属性編集不可：属性変更操作を制限する
        /// </summary>
        public static bool IsAttributeEditableMode
        {
            get
            {
                // Like IsSaiban, this is true for any value except "0". With no row or no table it
                // returns true, and attribute changes are not restricted.
                return getValue(OPTION_ID.ATTRIBUTE_EDITABLE_MODE) != OFF; // 「0」は属性編集不可
            }
        }

        /// <summary>
        /// 指定したオプションキー項目の値を返す。
        /// </summary>
        /// <param name="optionId">オプションID</param>
        /// <returns>指定オプションIDの値取得</returns>
        private static string getValue(OPTION_ID optionId)
        {
            // The empty string is the result both for a null table and for an ID with no row, so
            // callers cannot tell the two apart.
            string value = "";

            if (SystemTables.Options == null) { return value; }

            // Linear scan on every call, so each getter costs one pass over the option rows.
            foreach (System.Data.DataRow dr in SystemTables.Options.Rows)
            {
                // Matches on the enum member name given by ToString, such as "SAIBAN", not on its
                // integer value. Renaming a member breaks its lookup, while reordering members
                // does not. The comparison is exact and case-sensitive.
                if (dr["OPTION_ID"].ToString() == optionId.ToString())
                {
                    // A DBNull in OPTION_VALUE converts to an empty string here, so it behaves
                    // like a missing row.
                    value = dr["OPTION_VALUE"].ToString();
                    // The first matching row wins, and later rows with the same ID are ignored.
                    break;
                }
            }
            // Returned as raw text; each getter decides how to interpret it.
            return value;
        }


    }
}
