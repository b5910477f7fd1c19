/*
 * A Label whose text can come from DmsLanguage through LabelTypeId and whose height is set to 25
 * at construction. AllControlDisable returns false, so DmsUserControl.SetEnabled leaves labels
 * enabled and skips them entirely, the ReadOnly step included. SetErrorColor and ResetErrorColor
 * have empty bodies, so a ResetErrorColor pass has no effect on a label.
 */
using DrawingManagementCommon.Lang;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// Stec様画面C/T用Labelコントロールクラス。
    /// </summary>
    [ToolboxItem(true)]
    public class DmsLabel : System.Windows.Forms.Label, IDmsFormControl
    {
        /// <summary>
        /// 標準値を格納するクラス。
        /// </summary>
        private class Default
        {
            /// <summary>
            /// 高さデフォルト値
            /// </summary>
            public const int Height = 25;
        }

        /// <summary>
        /// Holds the id last given to LabelTypeId; the getter returns it unchanged.
        /// </summary>
        private LabelId label_id;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsLabel()
        {
            // Init sets the default height during construction.
            Init();
        }

        /// <summary>
        /// ラベルIDを取得または設定します。
        /// </summary>
        [
                Browsable(true),
                DefaultValue(typeof(LabelId), "None"),
                Category("ElsaTro Drawing System"),
                Description("Label Idを設定してください。表示言語のラベルテキストが自動設定されます。"),
        ]
        public LabelId LabelTypeId
        {
            get
            {
                return label_id;
            }
            set
            {
                label_id = value;
                // Setting the id overwrites Text with the localized label; unlike DmsButton, no
                // icon is looked up.
                Text = DmsLanguage.GetText(label_id);
            }
        }

        #region セットEnabled用

        /// <summary>
        /// コントロールのEnabledを制御するかどうかのフラグ取得
        /// </summary>
        public bool AllControlDisable
        {
            // False makes SetEnabled continue past this control, so labels keep their Enabled
            // state and no ReadOnly is attempted.
            get { return false; }
        }

        #endregion セットEnabled用

        #region IDmsFormControl メンバ

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public void Init()
        {
            // The height comes from Default.Height, which is 25.
            this.Height = Default.Height;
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

        /// <summary>
        /// DmsLabelコンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DmsLabel
            //
            this.AutoSize = true;
            this.Padding = new Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(100, 25);
            this.ResumeLayout(false);
        }
    }
}
