/*
 * A folder-tree node record holding folder, attribute, file and revision fields. It implements
 * IDmsNode. An explicit conversion builds it from a DmsNodeItem by copying each field one for one.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Model;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// フォルダーノード情報管理クラス
    /// </summary>
    public class DmsNode : IDmsNode
    {
        /// <summary>
        /// フォルダーＩＤ
        /// </summary>
        public string FOLDER_ID { get; set; }

        /// <summary>
        /// 親フォルダーＩＤ
        /// </summary>
        public string PFOLDER_ID { get; set; }

        /// <summary>
        /// フォルダー名
        /// </summary>
        public string FOLDER_NAME { get; set; }

        /// <summary>
        /// フォルダー所有者
        /// </summary>
        public string FOLDER_OWNER { get; set; }

        /// <summary>
        /// 並び替え順
        /// </summary>
        public long? SORT_KEY { get; set; }

        /// <summary>
        /// セキュリティー
        /// </summary>
        public string SECURITY { get; set; }

        /// <summary>
        /// 属性グループ名
        /// </summary>
        public string ZOKUSEI_GROUP_NAME { get; set; }

        /// <summary>
        /// 属性項目名
        /// </summary>
        public string ZOKUSEI_KOMOKU_NAME { get; set; }

        /// <summary>
        /// 属性項目値
        /// </summary>
        public string ZOKUSEI_SELECT_VALUE { get; set; }

        /// <summary>フォルダー種別</summary>
        public DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE { get; set; }

        /// <summary>属性グループID</summary>
        public string ZOKUSEI_GROUP_ID { get; set; }

        /// <summary>属性項目ID</summary>
        public string ZOKUSEI_KOMOKU_ID { get; set; }

        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }

        /// <summary>ファイルID</summary>
        public string FILE_ID { get; set; }

        /// <summary>課題書類区分</summary>
        public string DOC_KIND_KBN { get; set; }

        /// <summary>OI_NO</summary>
        public int? OI_NO { get; set; }

        /// <summary>改訂NO</summary>
        public int? KAITEI_NO { get; set; }

        /// <summary>
        /// Invoked as (DmsNode)item. A null item throws NullReferenceException at the first
        /// property read, since no null check is made.
        /// </summary>
        public static explicit operator DmsNode(DmsNodeItem item)
        {
            // A new object is always created, so changes to the result never affect the source
            // item.
            DmsNode w_entity = new DmsNode();


            // Every property of DmsNode is assigned here. A property added to the class keeps its
            // default value after conversion unless a line is added for it.
            w_entity.FOLDER_ID = item.FOLDER_ID;
            w_entity.FOLDER_NAME = item.FOLDER_NAME;
            w_entity.FOLDER_OWNER = item.FOLDER_OWNER;
            w_entity.FOLDER_TYPE = item.FOLDER_TYPE;
            w_entity.PFOLDER_ID = item.PFOLDER_ID;
            w_entity.SECURITY = item.SECURITY;
            // Nullable values such as SORT_KEY, OI_NO and KAITEI_NO pass through as they are,
            // including null.
            w_entity.SORT_KEY = item.SORT_KEY;
            w_entity.ZOKUSEI_GROUP_ID = item.ZOKUSEI_GROUP_ID;
            w_entity.ZOKUSEI_GROUP_NAME = item.ZOKUSEI_GROUP_NAME;
            w_entity.ZOKUSEI_KOMOKU_ID = item.ZOKUSEI_KOMOKU_ID;
            w_entity.ZOKUSEI_KOMOKU_NAME = item.ZOKUSEI_KOMOKU_NAME;
            w_entity.ZOKUSEI_SELECT_VALUE = item.ZOKUSEI_SELECT_VALUE;
            w_entity.RECORD_ID = item.RECORD_ID;
            w_entity.FILE_ID = item.FILE_ID;
            w_entity.DOC_KIND_KBN = item.DOC_KIND_KBN;
            w_entity.OI_NO = item.OI_NO;
            w_entity.KAITEI_NO = item.KAITEI_NO;

            // Every declared property has been filled from the item.
            return w_entity;

        }
    }
}
