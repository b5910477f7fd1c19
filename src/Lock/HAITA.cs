/*
 * Lists lock targets as enum members, each tagged with a DescriptionAttribute string that supplies
 * a text key separate from the member name.
 */
using System.ComponentModel;

namespace DrawingManagementCommon.Lock
{
    /// <summary>
    /// 排他テーブル
    /// </summary>
    public enum HAITA
    {
        /// <summary>
        /// Description text can differ from the member name: SEARCH_JOKEN carries "SEARCH_ID", and
        /// SEARCH_ID carries "SCI".
        /// </summary>
        [Description("SEARCH_ID")]
        SEARCH_JOKEN,
        [Description("SHONIN_ROUTE_ID")]
        SHONIN_ROUTE_MASTER,
        [Description("DISP_CUSTOM")]
        DISP_CUSTOM,
        [Description("SCI")]
        SEARCH_ID,
        [Description("USER_MST")]
        USER_MASTER,
        [Description("RECORD_ID")]
        RECORD_ID,
        [Description("SHONIN_ID")]
        SHONIN_ID,
        [Description("SAIBAN_MST")]
        SAIBAN_MST,
        [Description("ZOKU_MSG")]
        ZOKU_MSG,
        [Description("LINK")]
        LINK,
        [Description("SYSTEM_MST")]
        SYSTEM_MASTER,
        [Description("PUSH_NOTICE_ID")]
        PUSH_NOTICE,
        [Description("SHIJISHO")]
        SHIJISHO,
        [Description("MAIL_MST")]
        MAIL_MST,
        [Description("KEIYAKU")]
        KEIYAKU,
        [Description("ZOKUSEI_EDIT")]
        ZOKUSEI_EDIT,
        /// <summary>
        /// Values are implicit, 0 to 16 in declaration order, so inserting a member renumbers all
        /// later ones.
        /// </summary>
        [Description("ASSY_MST")]
        ASSY_MST,
    }
}
