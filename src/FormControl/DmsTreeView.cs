using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// ツリービュー カスタムコントロール クラスです。
    /// </summary>
    public class DmsTreeView : TreeView, IDmsFormControl
    {
        #region プロパティ
        /// <summary>
        /// Always true; this tree view has no error coloring, so the reset and set methods below do
        /// nothing.
        /// </summary>
        public bool AllControlDisable { get { return true; } }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init() { }

        /// <summary>
        /// 入力ミス箇所のコントロールのForeColor, BackColorをデフォルトに戻す
        /// </summary>
        public void ResetErrorColor()
        {
        }

        /// <summary>
        /// 入力ミス箇所のコントロールのForeColor, BackColorをエラー値に変更する
        /// </summary>
        public void SetErrorColor()
        {
        }

        #endregion メソッド

    }
}
