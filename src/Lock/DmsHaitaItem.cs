namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// DMS 排他管理クラス
    /// </summary>
    public class DmsHaitaItem
    {
        /// <summary>
        /// Used as the default value for KEY1 and KEY2, so a key that was never set is sent as
        /// "NULL" rather than null.
        /// </summary>
        public const string KEY_NULL_VAL = "NULL";
        /// <summary>
        /// Every string property except the keys starts out empty rather than null.
        /// </summary>
        public DmsHaitaItem()
        {
            HAITA_USER_ID = "";
            HAITA_USER_IP = "";
            HAITA_DATE = "";
            HAITA_KBN = "";
            HAITA_KBN_NAME = "";
            HAITA_USER_NAME = "";
            KEY1 = KEY_NULL_VAL;
            KEY2 = KEY_NULL_VAL;
        }
        /// <summary>
        /// 排他ユーザーIDを設定します
        /// </summary>
        public string HAITA_USER_ID { get; set; }

        /// <summary>
        /// 排他ユーザー名
        /// </summary>
        public string HAITA_USER_NAME { get; set; }

        /// <summary>
        /// 排他ユーザーIPを設定します
        /// </summary>
        public string HAITA_USER_IP { get; set; }

        /// <summary>
        /// 排他日時を設定します
        /// </summary>
        public string HAITA_DATE { get; set; }

        /// <summary>
        /// 排他区分を取得します
        /// </summary>
        public string HAITA_KBN { get; set; }

        /// <summary>
        /// 排他区分名称
        /// </summary>
        public string HAITA_KBN_NAME { get; set; }

        /// <summary>
        /// キーその１を取得設定します
        /// </summary>
        public string KEY1 { get; set; }

        /// <summary>
        /// キーその２を取得設定します
        /// </summary>
        public string KEY2 { get; set; }
    }
}
