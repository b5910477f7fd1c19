using System.Drawing;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 色へのアクセス定義クラス
    /// </summary>
    public class DmsConstColor
    {
        /// <summary>
        /// Spread入力色
        /// </summary>
        public static Color SPREAD_INPUT_BACK_COLOR { get => Color.FromArgb(210, 234, 240); }

        /// <summary>
        /// Spread入力不可色
        /// </summary>
        public static Color SPREAD_NOT_INPUT_BACK_COLOR { get => Color.FromArgb(255, 255, 255); }

        /// <summary>
        /// スプレッドエラー色
        /// </summary>
        public static Color ERROR_BACK_COLOR { get => System.Drawing.Color.Salmon; }

        /// <summary>
        /// スプレッド取消線
        /// </summary>
        public static Color SPREAD_TORIKESHI_LINE_COLOR { get => System.Drawing.Color.Gray; }

        /// <summary>
        /// スプレッド取消前景色
        /// </summary>
        public static Color SPREAD_TORIKESHI_FORECOLOR { get => System.Drawing.Color.White; }

        /// <summary>
        /// スプレッドフォーカス色
        /// </summary>
        public static Color SPREAD_FOCUS_RENDERER { get => Color.FromArgb(62, 113, 206); }

        /// <summary>
        /// CONTROL色（ALERT）色
        /// </summary>
        public static Color CONTROL_ALERT_FORECOLOR { get => Color.Red; }
        /// <summary>
        /// CONTROL色（NORMAL）色
        /// </summary>
        public static Color CONTROL_NORMAL_FORECOLOR { get => Color.Blue; }

        /// <summary>
        /// スプレッド交互色取得
        /// </summary>
        public static Color SPREAD_ALTERNATING_ROWS_COLOR { get => Color.FromArgb(216, 224, 232); }

        /// <summary>
        /// Active色（青色）
        /// </summary>
        public static Color ACTIVE_COLOR { get => Color.FromArgb(155, 202, 239); }

    }
}
