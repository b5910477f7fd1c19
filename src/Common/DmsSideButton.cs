using System.Drawing.Drawing2D;

namespace DrawingManagementCommon.Common
{
    /// <summary>
    /// DmsSideButtonクラス
    /// 機能処理側の動作に合わせる
    /// </summary>
    public class DmsSideButton : System.Windows.Forms.Button
    {
    }
}
