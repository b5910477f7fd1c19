/*
 * Declares read-write properties that an implementing node type must expose: folder identifiers,
 * name, owner and security, attribute group and item fields, record and file identifiers, and a
 * folder type taken from DmsCommonConstValue.
 */
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.Model
{
    public interface IDmsNode
    {
        string FOLDER_ID { get; set; }
        string PFOLDER_ID { get; set; }
        string FOLDER_NAME { get; set; }
        string FOLDER_OWNER { get; set; }
        /// <summary>
        /// Nullable, so an implementing node may carry no sort key at all.
        /// </summary>
        long? SORT_KEY { get; set; }
        string SECURITY { get; set; }
        string ZOKUSEI_GROUP_NAME { get; set; }
        string ZOKUSEI_KOMOKU_NAME { get; set; }
        string ZOKUSEI_SELECT_VALUE { get; set; }
        DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE { get; set; }
        string ZOKUSEI_GROUP_ID { get; set; }
        string ZOKUSEI_KOMOKU_ID { get; set; }
        string RECORD_ID { get; set; }
        string FILE_ID { get; set; }
        string DOC_KIND_KBN { get; set; }
        int? OI_NO { get; set; }
        int? KAITEI_NO { get; set; }
    }
}
