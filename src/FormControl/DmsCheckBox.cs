/*
 * A CheckBox that takes part in the IDmsFormControl contract with no added behavior: Init,
 * SetErrorColor and ResetErrorColor have empty bodies. AllControlDisable returns true, so
 * DmsUserControl.SetEnabled sets its Enabled.
 */
using System.ComponentModel;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// Stec様画面C/T用 CheckBoxコントロールクラス。
    /// </summary>
    [ToolboxItem(true)]
    public class DmsCheckbox : System.Windows.Forms.CheckBox, IDmsFormControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsCheckbox()
        {
            // Init is called from the constructor like the other Dms controls; its body is empty
            // here.
            Init();
        }

        #region セットEnabled用

        /// <summary>
        /// コントロールのEnabledを制御するかどうかのフラグ取得
        /// </summary>
        public bool AllControlDisable
        {
            // True means a DmsUserControl's SetEnabled changes this checkbox's Enabled.
            get { return true; }
        }

        #endregion セットEnabled用

        #region IDmsFormControl メンバ

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// エラーフォーマットを解除する。
        /// </summary>
        public void ResetErrorColor()
        {
        }

        /// <summary>
        /// エラーを表すフォーマットをするためのものです。
        /// フォーマット内容は個別対応すること。
        /// </summary>
        public void SetErrorColor()
        {
        }

        #endregion IDmsFormControl メンバ
    }
}
