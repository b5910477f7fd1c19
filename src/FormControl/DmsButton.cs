/*
 * A Button for the application's screens with defaults of Meiryo 9pt, 80x28 pixels, a visual-style
 * background and a guard against repeated clicks. Setting LabelTypeId pulls the display text and
 * an optional icon name from DmsLanguage and maps four known icon names to embedded images.
 * OnClick sets a flag on the first click and drops further clicks while it is set; the
 * Application.Idle handler registered in Init clears it. Each ShouldSerialize/Reset pair compares
 * a property with its Default value so the designer writes only changed values. AllControlDisable
 * returns true, so DmsUserControl.SetEnabled toggles this button.
 */
using DrawingManagementCommon.Lang;
using System;
using System.ComponentModel;
using System.Drawing;
using Velmeren.Common.Log;

using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// あす図管理システム用Buttonコントロールクラス。
    /// </summary>
    public class DmsButton : Button, IDmsFormControl
    {
        /// <summary>
        /// 標準値格納用クラス。
        /// </summary>
        private class Default
        {
            /// <summary>
            /// One set of defaults shared by every DmsButton. Init applies them through the Reset
            /// methods, and the ShouldSerialize methods compare against them.
            /// </summary>
            public static readonly bool PreventMultipleClick = true;
            /// <summary>
            /// A single Font instance shared by all buttons; ResetFont assigns this same object.
            /// </summary>
            public static readonly Font Font = new Font("Meiryo", 9f);
            public static readonly bool UseVisualStyleBackColor = true;
            /// <summary>
            /// 高さデフォルト値
            /// </summary>
            public static readonly int Height = 28;
            /// <summary>
            /// 幅デフォルト値
            /// </summary>
            public static readonly int Width = 80;
        }

        /// <summary>
        /// サイズのデフォルト値を取得します。
        /// </summary>
        protected override Size DefaultSize => new Size(Default.Width, Default.Height);

        /// <summary>
        /// マウスでクリックされた際、クリックイベントを多重発生させないように制御します。解除されるまで一度しかクリックイベントが発生しません。
        /// </summary>
        private bool isClickOutbreaking = false;

        /// <summary>
        /// preventMultipleClick
        /// </summary>
        private bool preventMultipleClick;

        private LabelId label_id;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsButton()
        {
            this.Init();
        }

        /// <summary>
        /// Assigning this id replaces Text with the localized label and may also set Image and
        /// ImageAlign; the getter only returns the stored id.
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
                Text = DmsLanguage.GetText(label_id);
                // アイコンイメージ
                string strIcon = DmsLanguage.GetIcon(label_id);
                // A blank icon name, or a name outside the four cases below, leaves Image as it
                // was, so an image set earlier stays.
                if (!string.IsNullOrWhiteSpace(strIcon))
                {
                    // Any exception while loading a resource is logged as fatal and swallowed, so
                    // the Text already set above is kept.
                    try
                    {
                        switch (strIcon)
                        {
                            // Each recognized name sets the matching embedded image and aligns it
                            // to the left of the text.
                            case "checkout":
                                this.Image = DrawingManagementCommon.Properties.Resources.checkout;
                                this.ImageAlign = ContentAlignment.MiddleLeft;
                                break;

                            case "search":
                                this.Image = DrawingManagementCommon.Properties.Resources.search;
                                this.ImageAlign = ContentAlignment.MiddleLeft;
                                break;

                            case "preview":
                                this.Image = DrawingManagementCommon.Properties.Resources.preview;
                                this.ImageAlign = ContentAlignment.MiddleLeft;
                                break;

                            case "rel":
                                this.Image = DrawingManagementCommon.Properties.Resources.rel;
                                this.ImageAlign = ContentAlignment.MiddleLeft;
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        VelmerenLogger.Fatal("setIcon", e);
                    }
                }
            }
        }

        /// <summary>
        /// Click イベントを 2 重に発生させないようにするかどうかを示す値を取得または設定します。
        /// </summary>
        /// <returns>Click イベントを 2 重に発生させない場合は true。それ以外の場合は false。既定値は true です。</returns>
        [
            Browsable(true),
            Category("動作"),
            DefaultValue(true),
            Description("Click イベントを2重に発生させないようにするかどうかを示します。")
        ]
        public bool PreventMultipleClick
        {
            get
            {
                return preventMultipleClick;
            }
            set
            {
                preventMultipleClick = value;
                // The changed event fires on every assignment, even one that keeps the same value.
                // That includes the call made from Init during construction.
                OnPreventMultipleClickChanged(new EventArgs());
            }
        }

        /// <summary>
        /// PreventMultipleClickプロパティをデザイン画面上でシリアル化するかどうかを判断します。
        /// </summary>
        /// <returns>シリアル化する場合はtrue、シリアル化しない場合はfalse</returns>
        public bool ShouldSerializePreventMultipleClick()
        {
            // Returns true only when the value is false, since the default is true; the designer
            // then writes the property only for buttons that turn the guard off.
            return !(this.PreventMultipleClick == Default.PreventMultipleClick);
        }

        /// <summary>
        /// PreventMultipleClickプロパティをリセットします。
        /// </summary>
        public void ResetPreventMultipleClick()
        {
            this.PreventMultipleClick = Default.PreventMultipleClick;
        }

        /// <summary>
        /// ビジュアル スタイルに基づいてコントロールの背景を表示するかどうかを示す値を取得または設定します。
        /// </summary>
        /// <returns>コントロールの背景にビジュアル スタイルを使用する場合は true。オペレーティング システムで有効になっているビジュアルスタイルがない場合、またはコントロールの FlatStyle プロパティで FlatStyle.System が指定されていない場合は、false。</returns>
        [DefaultValue(true)]
        public bool UseVisualStyleBackColor
        {
            get
            {
                return base.UseVisualStyleBackColor;
            }
            set
            {
                base.UseVisualStyleBackColor = value;
            }
        }

        public virtual bool ShouldSerializeUseVisualStyleBackColor()
        {
            // As above, the property is written only when the visual-style background has been
            // turned off.
            return !(this.UseVisualStyleBackColor == Default.UseVisualStyleBackColor);
        }

        public virtual void ResetUseVisualStyleBackColor()
        {
            this.UseVisualStyleBackColor = Default.UseVisualStyleBackColor;
        }

        /// <summary>
        /// この Control が表すテキスト用に使用するフォントを取得または設定し、そのテキストを表示する色を取得または設定します。
        /// </summary>
        /// <returns>
        /// コントロールに表示されるテキストに適用される Font。既定値は、Control.DefaultFont プロパティの値です。
        /// </returns>
        [DefaultValue(typeof(Font), "メイリオ, 9pt")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Font プロパティ値をデザイン時に永続化する必要があるかどうかを示す値を取得します。
        /// </summary>
        /// <returns>
        /// プロパティ値をデザイン時に永続化する必要がある場合は true。それ以外の場合は false。
        /// </returns>
        public virtual bool ShouldSerializeFont()
        {
            // The designer persists Font only when it no longer equals the shared Meiryo 9pt
            // default.
            return !(this.Font == Default.Font);
        }

        /// <summary>
        /// Overriding ResetFont makes a designer reset return to Meiryo 9pt rather than the font
        /// inherited from the parent.
        /// </summary>
        public override void ResetFont()
        {
            this.Font = Default.Font;
        }

        /// <summary>
        /// PreventMultipleClick プロパティの値が変したときに発生します。
        /// </summary>
        [
            Browsable(true),
            Category("プロパティ変更"),
            Description("PreventMultipleClick プロパティの値が変更されたときに発生します。")
        ]
        public event EventHandler PreventMultipleClickChanged;

        #region セットEnabled用

        /// <summary>
        /// コントロールのEnabledを制御するかどうかのフラグ取得
        /// </summary>
        public bool AllControlDisable
        {
            // True means DmsUserControl.SetEnabled includes this button when it sets Enabled.
            get { return true; }
        }

        #endregion セットEnabled用

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public void Init()
        {
            // Order matters: the Reset calls apply the defaults first, then the idle handler is
            // attached, then the size is set.
            this.DoubleBuffered = true;
            // This also raises PreventMultipleClickChanged, but no handler can be attached yet
            // during construction.
            this.ResetPreventMultipleClick();
            this.ResetUseVisualStyleBackColor();
            this.ResetFont();
            // Each button subscribes to the static Application.Idle and unsubscribes when it is
            // disposed. The flag clears once the message queue is empty, so a second click that is
            // already queued while the handler runs is dropped.
            EventHandler idle = (sender, e) =>
            {
                this.isClickOutbreaking = false;
            };
            Application.Idle += idle;
            this.Disposed += (sender, e) => Application.Idle -= idle;
            //サイズ設定
            this.Width = Default.Width;
            // The explicit size matches DefaultSize, 80 by 28.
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

        /// <summary>
        /// PreventMultipleClick プロパティの変更を伝達します。
        /// </summary>
        /// <param name="e">イベント。このイベントには、イベントを取り巻く状態はなにも格納されていません。</param>
        protected virtual void OnPreventMultipleClickChanged(EventArgs e)
        {
            // Handlers are called only when at least one is attached; the event carries no data.
            if (this.PreventMultipleClickChanged != null)
            {
                this.PreventMultipleClickChanged(this, e);
            }
        }

        /// <summary>
        /// ボタン押下イベント。
        /// </summary>
        /// <param name="e">イベント。</param>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                // ボタンを押下し続けた際、次の処理が入ってくるのを防ぐ。
                if (PreventMultipleClick && this.isClickOutbreaking)
                {
                    // A guarded repeat click returns before base.OnClick, so no Click handlers
                    // run; the finally block still resets the cursor.
                    return;
                }
                else
                {
                    // The flag is set even when the guard is off; it is only read together with
                    // PreventMultipleClick.
                    this.isClickOutbreaking = true;
                }

                // The wait cursor covers the Click handlers, and the finally block restores the
                // default cursor even if a handler throws.
                Cursor.Current = Cursors.WaitCursor;
                // The log line records the button's text and name and the owning form's text and
                // name before the handlers run.
                VelmerenLogger.InfoFormat("***** Click \"{0} ({1})\" button on the \"{2} ({3})\" form. *****", this.Text, this.Name, this.FindForm().Text, this.FindForm().Name);
                base.OnClick(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
