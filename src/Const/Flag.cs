/*
 * Gives the string forms used for on/off flags: "1" on, "0" off.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 画面イベント定義クラス
    /// ここに記載するのは設計書PG一覧に記載されている画面以外で、共通的に使用する定数項目
    /// </summary>
    public class Flag
    {
        public const string ON = "1";
        public const string OFF = "0";
    }
}
