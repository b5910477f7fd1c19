using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// タブコントロールカスタマイズクラス
    /// </summary>
    public class DmsTabControl : TabControl, IDmsFormControl
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsTabControl()
            : base()
        {
            // Init does nothing for now; it is kept so every IDmsFormControl has the same
            // initialization entry point.
            Init();
        }
        #endregion

        /// <summary>
        /// ロック機能付与用
        /// </summary>
        public bool AllControlDisable { get { return true; } }

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
        }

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
        #endregion
    }
}
