namespace DrawingManagementCommon
{
	/// <summary>
	/// メッセージIDの定義クラス
	/// </summary>
	public class MessageId
	{
		#region 予期せぬエラー

		/// <summary>
		/// 例外発生時メッセージID
		/// </summary>
		public const string UNPLAN_EXCEPTION = "C0001";
        #endregion

        #region その他
        /// <summary>
        /// FTP接続失敗
        /// </summary>
        public const string FTP_NOT_CONNECT = "C0003";

        /// <summary>
        /// 認証エラー時メッセージID
        /// </summary>
        public const string NOT_AUTHENTICATION = "C0004";
        
        /// <summary>
        /// Web通信に失敗メッセージID
        /// </summary>
        public const string WEB_TRANS_FAILED = "C0006";

        /// <summary>
        /// 起動チェックエラー時メッセージID
        /// </summary>
        public const string NO_CHECK = "C0007";

        /// <summary>
        /// 内容確認付きワーニング時メッセージID
        /// </summary>
        public const string CONFIRM = "C0008";

        /// <summary>
        /// DB接続先取得エラー時メッセージID
        /// </summary>
        public const string ADDRESS_FAILD = "C0009";

        /// <summary>
        /// DB接続先取得エラー時メッセージID
        /// </summary>
        public const string ENVIROMENT_FAILD = "C0011";

        /// <summary>
        /// 二重起動チェックエラー時メッセージID
        /// </summary>
        public const string SYSTEM_DUPLICATION = "C0012";

        /// <summary>
        /// バージョンチェックエラー時メッセージID
        /// </summary>
        public const string SYSTEM_VERSION_FAILED = "C0013";

        /// <summary>
        /// メンテナンス発生時メッセージID
        /// </summary>
        public const string SYSTEM_MAINTENANCE = "C0016";

        /// <summary>
        /// ファイルが存在しません
        /// </summary>
        public const string FTP_NO_FILE = "C0018";
        /// <summary>
        /// タイムアウトしました
        /// </summary>
        public const string TIME_OUT = "C0019";

        #region ライセンス系エラーメッセージ
        /// <summary>
        /// ライセンスサーバーアドレスが未設定
        /// </summary>
        public const string LICENSE_SETTING_READ = "C0020";

        /// <summary>
        /// ライセンスサーバーログインエラー
        /// </summary>
        public const string LICENSE_LOGIN_FAIL = "C0021";

        /// <summary>
        /// ライセンスサーバーログアウトエラー
        /// </summary>
        public const string LICENSE_LOGOUT_FAIL = "C0022";

        /// <summary>
        /// リソース文言参照:"両accountId&password&productCode"は不正です。
        /// </summary>
        public const string LICENSE_ERROR_210003 = "C0023";

        /// <summary>
        /// リソース文言参照:"同一のaccountを同時ログインすることは出来ません。
        /// </summary>
        public const string LICENSE_ERROR_210005 = "C0024";

        /// <summary>
        /// リソース文言参照:"sessionIdの有効期限が切れています。
        /// </summary>
        public const string LICENSE_ERROR_210006 = "C0025";

        /// <summary>
        /// リソース文言参照:"ACCOUNTの有効期限が切れているか削除済みです。
        /// </summary>
        public const string LICENSE_ERROR_210018 = "C0026";

        /// <summary>
        /// リソース文言参照:"ACCOUNTが存在しないか削除済みです。
        /// </summary>
        public const string LICENSE_ERROR_210026 = "C0027";

        /// <summary>
        /// リソース文言参照:"accountIdとパスワードが不正なのでユーザIDを一時残留できません。
        /// </summary>
        public const string LICENSE_ERROR_210037 = "C0028";

        /// <summary>
        /// リソース文言参照:"メンテナンスが終了していません。
        /// </summary>
        public const string LICENSE_ERROR_214102 = "C0029";

        /// <summary>
        /// リソース文言参照:"サービス利用開始日になっていません。
        /// 何らかの理由で、製品情報の必須項目が取得できていません。
        /// </summary>
        public const string LICENSE_ERROR_214104 = "C0030";

        /// <summary>
        /// リソース文言参照:"ユーザー証明書が取得できていないか、
        /// 未登録状態になっていると思われます。
        /// </summary>
        public const string LICENSE_ERROR_214109 = "C0031";

        /// <summary>
        /// リソース文言参照:"productCodeが文請いません。ライセンスは解放して下さい。
        /// </summary>
        public const string LICENSE_ERROR_220003 = "C0032";

        /// <summary>
        /// ライセンスが未登録エラー
        /// </summary>
        public const string LICENSE_ERROR_NOTFOUND_LICENSE = "C0033";

        /// <summary>
        /// 保守契約切れエラー
        /// </summary>
        public const string LICENSE_ERROR_EXPIRED_MAINTENANCE_TERM = "C0034";

        /// <summary>
        /// ログイン失敗（相当不明な理由、上記に該当しないエラー）
        /// </summary>
        public const string LICENSE_LOGIN_FAIL_UNKNOWN = "C0035";

        /// <summary>
        /// ログアウト失敗（相当不明な理由、上記に該当しないエラー）
        /// </summary>
        public const string LICENSE_LOGOUT_FAIL_UNKNOWN = "C0036";
        #endregion

        /// <summary>
        /// FTPタイムアウト
        /// </summary>
        public const string FTP_TIME_OUT = "C0037";

        #endregion

        #region エラー
        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_INPUT = "E0001";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SELECTED = "E0002";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string PROCESS_ERROR = "E0003";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string BYTE_SIZE_OVER = "E0004";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string DATE_FORMAT_ERROR = "E0005";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string INTEGER_ERROR = "E0006";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NUMERIC_RANGE_ERROR = "E0007";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_MASTER = "E0008";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OVERLAP_ERROR = "E0009";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DATA = "E0010";
        
        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OTHERS_EDITING = "E0011";

        /// <summary>
        /// PDFに変換中エラー時メッセージID
        /// </summary>
        public const string PDF_CONVERTING = "E0012";

        /// <summary>
        /// 承認中エラー時メッセージID
        /// </summary>
        public const string NOW_APPROVAL = "E0013";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OTHERS_CHECKOUT = "E0014";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string IN_USE = "E0015";
        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string REGIST_ERROR_EXISTS = "E0016";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string APPLYING_OR_APPROVED = "E0017";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SELECTED_APPROVAL_BOTH = "E0018";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CAN_NOT_APPLICANT = "E0019";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string MULTIPLE_LEVEL = "E0020";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ROOT_DUPLICATION = "E0021";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NAME_DUPLICATION = "E0022";
        
        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_ALPHANUMERIC = "E0023";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_NUMERIC = "E0024";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string INPUT_FROM_TO = "E0025";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_AUTOFILLE_TYPE = "E0026";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string DUPLICATION = "E0027";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SELECTED_VALUE = "E0028";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string HIERARCHY_SELECT_ONLY = "E0029";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string HIERARCHY_NOT_ZERO = "E0030";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string HIERARCHY_ERROR = "E0031";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OUTPUT_ATTRIBUTE_ERROR = "E0032";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NUMBERING_ATTRIBUTE_ERROR = "E0033";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string SELECTED_VALUE_ATTRIBUTE_ERROR = "E0034";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CHOICE_NUMBERING = "E0035";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_NUMBERING_TYPE = "E0036";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_REGIST_NUMBERING = "E0037";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_COMBOBOX_TYPE = "E0038";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_CHANGE_SELECTED_VALUE = "E0039";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string IN_USE_NUMBERING = "E0040";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERR_REASON = "E0041";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_MATCH = "E0042";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NUMBERING_COMMON_ONLY = "E0043";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NUMERIC_ZERO_ONLY = "E0044";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DELETE_ROOT = "E0045";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DELETE_PERSON = "E0046";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SAME_PROCESS = "E0047";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string INVALID_ATTRIBUTE_NUMBERING = "E0048";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_OVER_VALUE = "E0049";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_UNDER_VALUE = "E0050";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_LARGE_VALUE = "E0051";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SMALL_VALUE = "E0052";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string INTEGER_OVER = "E0053";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string REGIST_NOT_EXIST = "E0054";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_UPDATE = "E0055";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DELETE = "E0056";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string UPDATE_NOT_EXIST = "E0057";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ATTRIBUTE_GROUP_NO_ACCESS = "E0058";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ATTRIBUTE_ITEM_NO_ACCESS = "E0059";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OTHER_USER_EDITING = "E0060";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OTHER_PC_EDITING = "E0061";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_CHECKOUT = "E0062";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string UPLOAD_CANCEL = "E0063";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ONE_SELECTION = "E0064";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_HALFWIDTH_CHAR = "E0065";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SAIBAN_PROHIBITED_CHAR = "E0066";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_MAIL_ADDRESS = "E0067";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_ROLL_DELETE = "E0068";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_FILE_EXISTS_DOWNLOAD = "E0069";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_REGIST_LOOP_OCCURS = "E0070";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_CHANGE = "E0071";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string REQUIRED_GROUP_OR_USER = "E0072";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DELETE_CHECKOUT = "E0073";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DELETE_LINK = "E0074";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string BAD_EXTENSION = "E0075";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_SAIBAN_DATA = "E0076";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string SAIBAN_FAILED = "E0077";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NUMBER_USED_MAXIMUM = "E0078";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string FILE_EXISTS_WITHOUT_EXTENSION = "E0079";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string SAIBAN_ZOKUSEI_GROUP_NOT_EXIST = "E0080";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string USER_ALREADY_CHECKOUTED = "E0081";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_LINK_NOT_CHECKIN = "E0082";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_DISP_CUSTOM = "E0083";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string LINK_DESTINATION_CANNOT_BE_THE_SAME = "E0084";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string DISPLAY_ORDER_USED_MAXIMUM = "E0085";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_FILE_REGIST = "E0086";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_CONVERT_NUMBER = "E0087";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string INT_KETA_SIZE_OVER = "E0088";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string DEC_KETA_SIZE_OVER = "E0089";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_CHECKIN_DATA = "E0090";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_UPLOAD_DATA = "E0091";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NOW_REFRESHING = "E0092";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string REQUIRED_INPUT = "E0093";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string FILE_OPENED = "E0094";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_ALPHAKANA = "E0095";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NEVER_CHECKIN = "E0096";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string LOGIN_FAILED = "E0097";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_INPUT_BOTH = "E0098";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string FILE_NOT_EXIST = "E0099";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string FILE_SIZE_OVER = "E0100";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string KENGEN_NOT_ACCESS = "E0101";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_UPLOAD_FILE = "E0102";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_OTHER_SELECT_CASE = "E0103";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OVER_MAX_COUNT = "E0104";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CAN_NOT_GET_EXTENSION = "E0105";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_MISAIBAN = "E0106";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CAN_NOT_CALL_PDF_READER = "E0108";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CAN_NOT_EXCLUDE_MISAIBAN = "E0109";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string APPROVED_NEED_DATE_LIMITATION = "E0110";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CHANGE_ZOKUSEI_MASTER = "E0111";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_NO_REGIST_SOURCE = "E0112";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_HAS_PROHIBITED_CHAR = "E0113";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_HAS_KAITEI_DIFFERNCE = "E0114";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_ALREADY_NUMBERED = "E0115";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_NO_NONE_COMMON_GROUP = "E0116";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_VALID_DATE = "E0117";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_ALREADY_OPENMAILNOTICE = "E0118";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string PASSWORD_NO_MATCH = "E0119";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string REQUIRED_SELECTED_MAIL_TO = "E0120";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string KAITEINO_OVER_MAX = "E0121";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_HERF_SIZE = "E0122";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CHECKOUT_PROP_ALREADY_OPENED = "E0123";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_INPUT_IN_MASTER = "E0124";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string SEPERATOR_INPUT_NG = "E0125";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OTHERS_PC_EDITING = "E0126A";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string OVERWRITE_DOWNLOAD = "E0126B";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CONNECT_FAILED_CONFIRM_INPUT = "E0127";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NO_IN_MASTER = "E0128";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string WARNING_SAIBAN_MIXED = "E0129";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string VERSION_NOT_MATCH = "E0130";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string EXIST_IN_MASTER = "E0131";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_LINE = "E0132";
        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string PROCESS_FAILED = "E0133";

        /// <summary>
        /// 上限値超過チェックエラー時メッセージID
        /// </summary>
        public const string OVER_LICENSECOUNT = "E0134";

        /// <summary>
        /// 上限値管理者用超過チェックエラー時メッセージID
        /// </summary>
        public const string OVER_LICENSECOUNT_ADMIN = "E0135";

        #region カテゴリ33対応

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string CAN_NOT_EXCLUDE_MISAIBAN_COMMON = "E0140";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NOW_PROCESSING = "E0141";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string ERROR_INVALID_USER_ID = "E0142";

        /// <summary>
        /// エラー時メッセージID
        /// </summary>
        public const string NOT_ENABLE_EDIT_ATTRIBUTE = "E0151";
        #endregion
        #endregion

        #region 情報
        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string PROCESS_NORMAL_END = "I0001";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string INFO_LANGUAGE_SET = "I0002";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string SUCCESS_DELETE = "I0003";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string HAS_RECORD_CHECKOUT_EXCLUDED = "I0004";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string SUCCESS_EXCLUDE_TEMP = "I0005";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string UPLOAD_END_WITHOUT_MISAIBAN = "I0006";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string HAS_RECORD_EXCLUSION = "I0007";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string CONNECT_URL_ENABLE_AFTER_REBOOT = "I0008";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string PROCESS_CLIPCOPY_END = "I0009";

        /// <summary>
        /// 情報時メッセージID
        /// </summary>
        public const string SUCCESS_EXCLUDE_COMMON = "I0020";

        /// <summary>
        /// 他PC編集版
        /// </summary>
        public const string HAS_MODIFIED_ON_OTHER_PC = "I0021";

        /// <summary>
        /// 接続成功メッセージ
        /// </summary>
        public const string CONNECT_SUCCESS = "I0031";

        /// <summary>
        /// 作図データベース接続数超過
        /// </summary>
        public const string DATABASE_LIMIT_OVERED = "I0032";

        #endregion

        #region 質問
        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string QUESTION_SEARCH_LIMIT_OVER = "Q0001";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_EXEC = "Q0002";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_AUTHORITY_DO_ONLY = "Q0003";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_AUTHORITY_DO_UNDER = "Q0004";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_AUTHORITY_UPDATE_ONLY = "Q0005";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_AUTHORITY_UPDATE_UNDER = "Q0006";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_USER_EXISTS = "Q0007";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_NOT_REGIST = "Q0008";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_DELETE = "Q0009";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_DELETE_PARENT = "Q0010";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_FILE_UPLORD_BLUK = "Q0011";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_RECORD_LINK_DELETE = "Q0012";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_USE_ZOKUSEI_GROUP = "Q0013";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string DELETE_LAST_ZOKUSEI_GROUP = "Q0014";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_UPLOAD_BULK_WITH_EXCLUSION = "Q0015";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_APPLICATION_EXIT = "Q0016";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_CANCEL_CHECKOUT = "Q0017";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CHECKOUT_CHECK = "Q0018";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_NUMBERING = "Q0019";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_CHANGE_CHECKOUT_MACHINE = "Q0020";

        #endregion

        #region ステータスメッセージ
        #region カテゴリ1
        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string HAITA_EDITABLE = "S0001";
        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string HAITA_NG = "S0002";
        #endregion

        #region カテゴリ4
        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string KENGEN_READ_ONLY = "S0003";
        #endregion

        #region カテゴリ7
        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string SEARCH_COUNT = "S0004";

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string SEARCH_COUNT_LIMIT_OVER = "S0005";
        #endregion

        #region カテゴリ11

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_FILTER_REGIST = "S0006";
        #endregion
        #region カテゴリ12

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_FILTER_UPDATE = "S0007";
        #endregion
        #region カテゴリ13

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_WORKFLOW_APPROVAL = "S0008";

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_WORKFLOW_BACK = "S0009";

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_WORKFLOW_COMPLETE = "S0010";
        #endregion

        #region カテゴリ30
        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string BULK_UPDATE_COMPLETE = "S0011";
        #endregion

        #region カテゴリ12

        /// <summary>
        /// ステータスメッセージ時メッセージID
        /// </summary>
        public const string NOTIFY_FILTER_APPROVED = "S0012";
        #endregion
        #endregion
          
        #region メッセージフォーマット
        #region 予期せぬエラー

        /// <summary>
        /// 例外発生時メッセージ
        /// </summary>
        public const string UNPLAN_EXCEPTION_MESSAGE_JPN = "予期せぬエラーが発生しました。\nエラー内容:{0}";
#endregion

        #region その他
        /// <summary>
        /// Web通信に失敗メッセージ
        /// </summary>
        public const string WEB_TRANS_FAILED_MESSAGE = "Web通信に失敗しました。エラー内容：{0}";

        /// <summary>
        /// タイムアウト
        /// </summary>
        public const string TIME_OUT_MESSAGE_JPN = "タイムアウトしました。管理者に連絡してください。";

        /// <summary>
        /// ライセンスサーバーが設定されていない
        /// </summary>
        public const string NOT_SET_LICENSE_SERVER_MESSAGE_JPN = "{0} {1}\r\nラインセンスサーバーの設定がありません。\r\nアプリケーションを終了します。\r\n\r\nエラーコード：{2}\r\n{3}";
        #endregion

        #endregion

        #region 起動メッセージ
        /// <summary>
        /// ユーザ設定fileを取得しています。
        /// </summary>
        public const string BOOT_STATUS_INIT = "P0001";

        /// <summary>
        /// ユーザ設定ファイルを更新しています。
        /// </summary>
        public const string BOOT_STATUS_UPD_USER_SETTING = "P0002";

        /// <summary>
        /// 接続先情報取得
        /// </summary>
        public const string BOOT_STATUS_CONNECTION_SETTING = "P0003";

        /// <summary>
        /// 接続情報チェック
        /// </summary>
        public const string BOOT_STATUS_CONNECTION_CHECK = "P0004";

        /// <summary>
        /// マスタデータを取得中…
        /// </summary>
        public const string BOOT_STATUS_GET_MASTER_DATA = "P0005";

        /// <summary>
        /// マスタデータを整理中
        /// </summary>
        public const string BOOT_STATUS_MASTER_SETTING = "P0006";

        /// <summary>
        /// システム起動チェック中…
        /// </summary>
        public const string BOOT_STATUS_SYSTEM_BOOT_CHECK = "P0007";

        /// <summary>
        /// ログイン中…
        /// </summary>
        public const string BOOT_STATUS_AUTH_CHECK = "P0008";

        /// <summary>
        /// メイン画面を起動中…
        /// </summary>
        public const string BOOT_STATUS_LAUNCH_MAIN = "P0009";

        /// <summary>
        /// 管理区分ツリーを取得中
        /// </summary>
        public const string BOOT_STATUS_GET_TREE_DATA = "P0010";

        /// <summary>
        /// 検索を実行中…
        /// </summary>
        public const string BOOT_STATUS_ON_START_DISPLAY = "P0011";

        #endregion

        #region 質問メッセージ
        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_IMPORTED_JUKETSU = "QS0001";
        
        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_RESET_USER_ID = "QS0002";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_REGIST_MEISAI = "QS0003";
        
        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_REGIST_SIYO_IMPORT = "QS0004";
        
        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_REDO_SAIBAN = "QS0005";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_DO_AFTER_COMP = "QS0006";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_DUPLICATE_ZUBAN = "QS0007";

        /// <summary>
        /// 質問時メッセージID
        /// </summary>
        public const string CONFIRM_NEW_SAIBAN = "QS0008";

        /// <summary>
        /// CAD除外確認メッセージ
        /// </summary>
        public const string CONFIRM_CAD_CHECKOUT = "QS0009";
        #endregion
                
        #region エラーメッセージ
        /// <summary>
        /// 決裁票データなしエラー
        /// </summary>
        public const string ERROR_NO_JUKETSU = "ES0001";

        /// <summary>
        /// 決裁票後検証登録中エラー
        /// </summary>
        public const string ERROR_SUPPORT_JUKETSU = "ES0002";

        /// <summary>
        /// 決裁票正式登録中エラー
        /// </summary>
        public const string ERROR_APPROVE_JUKETSU = "ES0003";

        /// <summary>
        /// 図番入力エラー
        /// </summary>
        public const string ERROR_ZUBAN_INPUT = "ES0004";

        /// <summary>
        /// 作業入力エラー
        /// </summary>
        public const string ERROR_SAGYO_INPUT = "ES0005";

        /// <summary>
        /// 完成日非表示でないのに有効な行が存在しました。
        /// </summary>
        public const string ERROR_HAS_INVALID_ROW = "ES0006";

        /// <summary>
        /// 部品表取込み整合不一致エラー
        /// </summary>
        public const string ERROR_BUHIN_CHECK_NOT_EXIST = "ES0007";

        /// <summary>
        /// 図番入庫工程中のエラー要因で取消エラー
        /// </summary>
        public const string ERROR_ZUBAN_NYUKO_CANCEL = "ES0008";

        #region 仕様書対応
        /// <summary>
        /// ログインチケットがありません。
        /// </summary>
        public const string NO_LOGIN_TICKET = "ES0009";

        /// <summary>
        /// ユーザを特定する情報がありません。
        /// </summary>
        public const string NO_USER_ID_SETTING = "ES0010";

        /// <summary>
        /// 図申・года申入出力ファイルに不正な値があります。
        /// </summary>
        public const string INVALID_DRAWING_IO_FILE = "ES0011";

        /// <summary>
        /// 部品表Excelが見つかりませんでした。
        /// </summary>
        public const string NO_BUHINHYO_EXCEL = "ES0012";

        /// <summary>
        /// 更新形式基番指定の記号のフォーマットが不正です。
        /// </summary>
        public const string NO_FORMAT_KAITEI_KIGO = "ES0013";

        /// <summary>
        /// 更新形式の記号のフォーマットと異なっています。
        /// </summary>
        public const string NO_MATCH_KAITEI_KIGO = "ES0014";

        /// <summary>
        /// 部品表CSVが見つかりませんでした。
        /// </summary>
        public const string NO_BUHINHYO_CSV = "ES0015";

        /// <summary>
        /// 不正な負担コードが入力されています。
        /// </summary>
        public const string INVALID_FUTAN_CODE = "ES0016";

        /// <summary>
        /// 数値の先頭にマイナスは入力できません。
        /// </summary>
        public const string ERROR_NUMERIC_MINUS = "ES0017";

        /// <summary>
        /// 部品表取込み整合チェック未実施エラー
        /// </summary>
        public const string ERROR_NO_BUHIN_CHECK = "ES0018";


        /// <summary>
        /// 代数が入力されていません。
        /// </summary>
        public const string ERROR_NO_DAISU = "ES0019";

        /// <summary>
        /// 指示書Excelが見つかりませんでした。
        /// </summary>
        public const string ERROR_NO_SHIJISHO_EXCEL = "ES0020";

        /// <summary>
        /// 指示書Csvが見つかりませんでした。
        /// </summary>
        public const string ERROR_NO_SHIJISHO_CSV = "ES0021";

        /// <summary>
        /// 作番台帳を選択してください。
        /// </summary>
        public const string NO_SAKUBAN_DAICHO = "ES0022";

        /// <summary>
        /// 入力できるのは半角英数または半角記号です。
        /// </summary>
        public const string NO_ALPHANUMERIC_SYMBOL = "ES0023";

        /// <summary>
        /// 印刷対象が選択されていません。
        /// </summary>
        public const string NO_PRINT_TAGET = "ES0024";

        /// <summary>
        /// E-CAD選択除外(子)は親の決裁票番とのみ登録できます。
        /// </summary>
        public const string ERROR_CHECKOUT_ECAD_SUB = "ES0025";
        #endregion

        #region カテゴリ15対応
        /// <summary>
        /// 進捗確認用シートに登録されていない未採番の承認依頼中情報です。
        /// </summary>
        public const string ERROR_ELSATRO_MISAIBAN = "ES0026";
        #endregion

        #region カテゴリ22対応
        /// <summary>
        /// 処理対象がありません。
        /// </summary>
        public const string ERROR_SBAN_PROC_TARGET = "ES0027";
        #endregion
        #endregion
        
        #region 作図アプリケーション起動・共通メッセージ
        /// <summary>
        /// 起動パラメーター不正
        /// </summary>
        public const string FALSE_INIT_PARAMETER = "CS0001";
        /// <summary>
        /// IOファイル作成失敗
        /// </summary>
        public const string ERROR_WRITE_IOFILE = "CS0002";
        #endregion

        #region E-Mail通知関連メッセージ
        /// <summary>
        /// 手配情報取込み中エラー
        /// </summary>
        public const string TEHAI_UPDATE_ERROR = "EP0001";
        
        /// <summary>
        /// 認証コードの送付要求を入力してください
        /// </summary>
        public const string ERROR_NOT_EMAIL_FOR_NINSHO = "EP0002";

        /// <summary>
        /// 入力された認証コードが正しくありません
        /// </summary>
        public const string AUTH_CODE_NO_MATCH = "EP0003";

        /// <summary>
        /// 認証コードの有効時間(10分)を経過しました。認証コードの再送付要求を行ってください
        /// </summary>
        public const string AUTH_CODE_LIMIT_EXPIRED = "EP0004";

        /// <summary>
        /// 登録済みの手配情報データ区分が含まれています。
        /// </summary>
        public const string ERROR_REGISTER_DATAKBN = "EP0006";

        /// <summary>
        /// 指示書番号/ユーザID/管理区分が入力されていません。
        /// </summary>
        public const string ERROR_KANRI_NO_INPUT_NG = "EP0015";

        /// <summary>
        /// プレビュー表示を先に行ってください。
        /// </summary>
        public const string ERROR_NOT_YET_PREVIEW = "EP0018";

        /// <summary>
        /// 作番検証結果詳細タブは25個までしか表示出来ません。
        /// </summary>
        public const string ERROR_SEARCH_TAB_LIMIT = "EP0020";

        /// <summary>
        /// 直近10世代までのパスワードは設定できません。
        /// </summary>
        public const string ERROR_NOT_USE_PAST_PASSWORD = "EP0025";

        /// <summary>
        /// パスワードは８文字以上２０文字以下の半角英数字です。
        /// </summary>
        public const string ERROR_PASSWORD_IMPUT_FORMAT = "EP0026";
        
        /// <summary>
        /// ログインロックがかかっています。
        /// このアカウントでログインするにはお問い合わせください。
        /// </summary>
        public const string ERROR_NOT_LOGIN_LOCK_USER = "EP0027";

        /// <summary>
        /// E-Mail認証の取得エラーが発生しました。
        /// </summary>
        public const string ERROR_GET_USER_INFO_ON_2FA = "EP0029";

        /// <summary>
        /// 二段階認証が必要です。
        /// </summary>
        public const string LOGIN_NEED_2FA_AUTH = "IP0001";

        /// <summary>
        /// パスワード有効期限通知
        /// </summary>
        public const string NOTIFY_PASS_YUKO_KIGEN = "IP0002";

        /// <summary>
        /// 採番後の公開確認通知
        /// </summary>
        public const string NOTIFY_CHECK_PUBLISH_AFTER_SAIBAN = "IP0003";

        /// <summary>
        /// 除外成功
        /// </summary>
        public const string SUCCESS_EXCLUDE = "IP0004";

        /// <summary>
        /// 最終承認データ表示
        /// </summary>
        public const string DISP_LAST_APPROVED_DATA = "IP0005";

        /// <summary>
        /// 手配情報取込み確認
        /// </summary>
        public const string CONFIRM_IMPORTED_TEHAI = "QP0001";

        /// <summary>
        /// 手配メール確認
        /// </summary>
        public const string CONFIRM_TEHAI_MAIL_CHECK = "QP0002";

        /// <summary>
        /// 指示書取込み確認
        /// </summary>
        public const string CONFIRM_IMPORTED_SHIJISHOZUNMI = "QP0003";

        /// <summary>
        /// 作業からの削除確認
        /// </summary>
        public const string CONFIRM_DELFROMWORK = "QP0004";

        /// <summary>
        /// 画面取込み確認
        /// </summary>
        public const string CONFIRM_IMPORTED_GAMEN = "QP0005";

        /// <summary>
        /// パスワードリセット確認
        /// </summary>
        public const string CONFIRM_PASSWORDRESET = "QP0006";

        /// <summary>
        /// 他ユーザのチェックアウト削除確認
        /// </summary>
        public const string CONFIRM_DEL_EX_USER_CHECKOUT = "QP0007";

        /// <summary>
        /// 印刷ページ保存確認
        /// </summary>
        public const string PLINT_PAGE_SAVE = "QP0015";

        /// <summary>
        /// 数量ゼロ確認
        /// </summary>
        public const string CONFIRM_SURYO_ZERO = "QP0016";

        /// <summary>
        /// 配図登録エラー
        /// </summary>
        public const string ERROR_REGISTER_HAIZU = "EP0007";
        #endregion

        #region TCADさらに便利関連メッセージ
        /// <summary>
        /// タブ表示数上限エラー
        /// </summary>
        public const string ERROR_MAX_TAB = "EP0020";

        /// <summary>
        /// 履歴があるデータの為、DL出来ません。
        /// </summary>
        public const string ERROR_NOT_RIREKI = "EP0030";

        /// <summary>
        /// クリップボードにデータがありません。
        /// </summary>
        public const string ERROR_NOT_CLIPBOARD = "EP0031";

        /// <summary>
        /// チェックイン（承認）するとプレビュー、DLできるようになります。
        /// </summary>
        public const string ERROR_NOT_CHECKIN = "EP0032";

        /// <summary>
        /// 指示書基準情報表示モード変更でエラーが発生しました。
        /// </summary>
        public const string ERROR_MAX_DISPLAY_COUNT = "EP0033";

        /// <summary>
        /// ファイルダウンロード確認エラー
        /// </summary>
        public const string ERROR_NOT_CONFIRM_FILE_DOWNLOAD = "EP0037";

        /// <summary>
        /// 図面訂正を行ってください。
        /// </summary>
        public const string CONFIRM_CORRECTION_FILE = "QP0008";

        /// <summary>
        /// 図面リビジョンと改訂記号が一致しません。
        /// 継続する場合、図面リビジョンを改訂記号を移動しますか。
        /// </summary>
        public const string CONFIRM_MISMATCH_REVISION = "QP0010";

        /// <summary>
        /// 作図対象となっている作番・図番・打出番・リビジョンが有効ではありません。
        /// </summary>
        public const string ERROR_HAS_NG_ZUBAN_ON_MEISAI = "EP0034";

        /// <summary>
        /// 指定した条件の履歴が登録されていません。
        /// </summary>
        public const string ERROR_NOT_REVISIONHISTORY = "EP0035";

        /// <summary>
        /// 数値項目に英字が混在しています。
        /// </summary>
        public const string ERROR_ALPHA_MINUS = "EP0038";

        /// <summary>
        /// 削入力エラー
        /// </summary>
        public const string NO_SUETSUKE = "EP0039";
        #endregion

        #region TCADさらに便利・TCAD統合承認環境比較対象ファイルDL関連メッセージ
        /// <summary>
        /// 一時フォルダにファイルがありません。
        /// </summary>
        public const string TEMP_FILE_NOT_EXIST = "EP0019";
        #endregion

        #region TCADさらに便利・TCAD統合承認環境比較対象ファイルDL・任意フォルダチェック関連メッセージ

        /// <summary>
        /// 管理番号を入力して下さい。
        /// </summary>
        public const string ERROR_ENTER_KANRI_NO = "EP0017";
        #endregion

        #region TCADさらに便利・TCAD統合承認環境差分チェック関連メッセージ
        /// <summary>
        /// Δ№が更新されています。Δ№更新を実行してください
        /// </summary>
        public const string CONFIRM_DELTA_NO = "QP0011";
        #endregion

        #region TCADさらにく便利・TCAD統合承認環境比較対象ファイルDL・任意フォルダチェック関連メッセージ

        /// <summary>
        /// システムチェックアウト中は処理できません。
        /// </summary>
        public const string ERROR_CHECKEDOUT_NOTCHECKIN = "EP0040";

        /// <summary>
        ///  積算ファイルは任意フォルダへDLしないでください。
        /// </summary>
        public const string INFO_ARBITRARYFOLDER_DOWNLOAD = "IP0006";

        /// <summary>
        /// 最大ズーム値に達しました。これ以上拡大できません。
        /// </summary>
        public const string INFO_ZOOM_TO_MAXIMUM_LIMIT = "IP0007";
        #endregion

        #region TCADさらに便利・TCAD統合承認環境差分チェック関連メッセージ
        /// <summary>
        /// 改訂記号が入力されていません。
        /// </summary>
        public const string ERROR_NOT_KAITEI_NO = "EP0041";

        /// <summary>
        /// 指示書区分が入力されていません。
        /// </summary>
        public const string ERROR_NOT_SHIJI_KBN = "EP0042";
        #endregion

        #region 仕様書対応
        /// <summary>
        /// 入力項目が入力ルールに反しています
        /// </summary>
        public const string ERROR_INPUT_RULE = "EP0043";

        /// <summary>
        /// 片側のみ入力エラー
        /// </summary>
        public const string ERROR_INPUT_ONE_SIDE = "EP0044";
        #endregion

        #region オペレータA防止対応
        /// <summary>
        /// 登録するネットワークパスはありません。
        /// </summary>
        public const string CONFIRM_NO_ADD_BUSU = "QP0012";
        #endregion

        #region カテゴリ２対応
        /// <summary>
        /// 上限値を超過しているため自動で検索処理を開始しています。
        /// </summary>
        public const string DO_ZOKUSEI_SEARCH = "EP0045";

        /// <summary>
        /// システムを終了します。よろしいですか？
        /// </summary>
        public const string CONFIRM_END_SYSTEM = "QP0013";
        #endregion

        #region カテゴリ43対応
        /// <summary>
        /// チェックアウト取消確認
        /// </summary>
        public const string CONFIRM_CHECKOUT_CANCEL = "QP0014";

        /// <summary>
        /// 一度にエディット出来る一覧の上限行数を超えています。
        /// </summary>
        public const string ERROR_ROW_CNT_EXCEED = "EP0046";
        #endregion

        #region カテゴリ・図申対応
        /// <summary>
        /// 作業番号/図番に空の行があります。行を削除して登録してください。
        /// </summary>
        public const string ERROR_HAS_EMPTY_SAGYO_ZUBAN = "EP0047";
        #endregion

        #region チェック申通知対応
        /// <summary>
        /// TCADさらに便利クライアントアプリのPDF変換で処理中にエラーが発生しました。
        /// </summary>
        public const string ERROR_CLIENT_CONVERT = "EP0048";

        /// <summary>
        /// PDF変換実行ファイルパスが設定されていません。
        /// </summary>
        public const string NO_CONVERT_PG_PATH = "EP0049";

        /// <summary>
        /// プロッタリングスクリプトファイルパスが設定されていません。
        /// </summary>
        public const string NO_CONVERT_SCRIPT_FILE = "EP0050";

        /// <summary>
        /// 出力するプロッタリングファイルパスが設定されていません。
        /// </summary>
        public const string NO_CONVERT_PLOT_FILE = "EP0051";

        /// <summary>
        /// AUTO CAD Mechanical の製品情報が取得できません。
        /// </summary>
        public const string NO_AUTOCAD = "EP0052";
        #endregion

        #region 保守切れ図面対応

        /// <summary>
        /// 数量が入力されていません。
        /// </summary>
        public const string ERROR_NO_INPUT_SURYO = "EP0053";
        
        /// <summary>
        /// 表示倍率が090%以下になる操作は行えません。
        /// </summary>
        public const string NG_PART_ZOOM_MAX = "EP0054";
        #endregion

        #region PDF変換ワークステーション対応
        /// <summary>
        /// 未処理のレコードがないか検索しています。
        /// </summary>
        public const string STATUS_GET_CONVERT_TARGET = "SP0001";

        /// <summary>
        /// 変換対象ファイルをダウンロードしています。
        /// </summary>
        public const string STATUS_DOWNLOAD_CONVERT_TARGET = "SP0002";

        /// <summary>
        /// PDFに変換しています。
        /// </summary>
        public const string STATUS_ON_CONVERT = "SP0003";

        /// <summary>
        /// PDFファイルをアップロードしています。
        /// </summary>
        public const string STATUS_UPLOAD_CONVERT_PDF = "SP0004";

        /// <summary>
        /// 変換失敗情報を登録しています。
        /// </summary>
        public const string STATUS_UPDATE_FAILED_RECORD = "SP0005";

        /// <summary>
        /// PDFのアップロードが完了しました。
        /// </summary>
        public const string STATUS_CONVERT_UPLOAD_COMPLETE = "SP0006";

        /// <summary>
        /// 処理すべきデータがありません。
        /// </summary>
        public const string STATUS_COMP_NO_CONVERT_TARGET = "SP0007";
        #endregion
    }
}
