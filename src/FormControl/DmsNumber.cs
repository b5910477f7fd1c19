/*
 * A TextBox that accepts only empty text, a lone minus sign or text that decimal.TryParse accepts
 * in the current culture. Filtering happens in two places: OnKeyPress drops most non-numeric
 * keystrokes, and OnTextChanged rolls back any text that still fails, such as pasted text, to the
 * last accepted value in currentText. OnLeave rewrites parsed text in decimal.ToString form. Text
 * is right-aligned by default, IME input is disabled, Ctrl+A selects all, and
 * SetErrorColor/ResetErrorColor toggle a salmon background.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Utility;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// あす図管理システム用 NumberBoxコントロールクラス。
    /// </summary>
    public class DmsNumber : TextBox, IDmsFormControl
    {
        /// <summary>
        /// Holds the default alignment used by ResetTextAlign and ShouldSerializeTextAlign.
        /// </summary>
        private class Default
        {
            public static readonly HorizontalAlignment TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// The last text that passed OnTextChanged, which is restored when a change is rejected. It
        /// stays null until the first accepted change, and restoring null goes through the Text
        /// setter, which turns it into an empty string.
        /// </summary>
        private String currentText = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsNumber()
            : base()
        {
            // Sets alignment, IME mode and the saved text before the control is used.
            InitializeControl();
        }

        /// <summary>
        /// テキストの配置を取得または設定する
        /// </summary>
        [
            Browsable(true),
            Category("ElsaTro Drawing System"),
            DefaultValue(typeof(HorizontalAlignment), "Right"),
            Description("テキストの配置を取得または設定します。"),
            Localizable(true),
        ]
        public new HorizontalAlignment TextAlign
        {
            get
            {
                // TextAlign is redeclared so the designer sees Right as its default.
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }

        public virtual bool ShouldSerializeTextAlign()
        {
            // The designer persists TextAlign only when it is not Right.
            return !(this.TextAlign == Default.TextAlign);
        }

        public virtual void ResetTextAlign()
        {
            this.TextAlign = Default.TextAlign;
        }

        /// <summary>
        /// IMEモードを取得する
        /// </summary>
        [
            Bindable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public new ImeMode ImeMode
        {
            get
            {
                // This getter-only redeclaration, hidden from the designer, keeps forms from
                // setting an IME mode. InitializeControl fixes the base value to Disable.
                return base.ImeMode;
            }
        }

        /// <summary>
        /// 数値にマルチラインを許可するか。
        /// </summary>
        [
            Bindable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public new bool Multiline
        {
            get
            {
                // Multiline is exposed read-only and never serialized, so it keeps the TextBox
                // default.
                return base.Multiline;
            }
        }

        /// <summary>
        /// テキストフィールドとパスワード編集のテキストを取得または設定する
        /// </summary>
        [
            Browsable(true),
            Bindable(true),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
            EditorBrowsable(EditorBrowsableState.Always),
            Localizable(true),
        ]
        public override string Text
        {
            get
            {
                // Whitespace-only text reads as empty. For example, "  " is seen as "" by
                // OnTextChanged, so it is accepted.
                if (string.IsNullOrWhiteSpace(base.Text))
                {
                    return string.Empty;
                }
                else
                {
                    return base.Text;
                }
            }
            set
            {
                // Null is stored as an empty string, so the base TextBox never receives null.
                if (value == null)
                {
                    base.Text = "";
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        #region セットEnabled用

        /// <summary>
        /// コントロールのEnabledを制御するかどうかのフラグ取得
        /// </summary>
        public bool AllControlDisable
        {
            get { return true; }
        }

        #endregion セットEnabled用

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeControl()
        {
            this.AutoSize = false;
            this.ResetTextAlign();
            // This is set on base because the redeclared ImeMode has no setter.
            base.ImeMode = ImeMode.Disable;
            // The saved text is cleared, so a rejection before any accepted change empties the
            // box.
            this.currentText = null;

            Init();
        }

        /// <summary>
        /// ショートカットキー処理
        /// </summary>
        /// <param name="m"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, Keys keyData)
        {
            // keyData is split into key code and modifier bits. Only Control alone, without Shift
            // or Alt, plus A is handled here, and returning true stops further processing of the
            // key.
            Keys key = keyData & Keys.KeyCode;
            Keys descriptor = keyData & Keys.Modifiers;

            if (descriptor == Keys.Control)
            {
                switch (key)
                {
                    // テキスト全選択
                    case Keys.A:
                        this.SelectAll();
                        return true;
                }
            }

            return base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>
        /// Accepted text is saved and passed on to TextChanged subscribers. Rejected text is
        /// replaced, and the nested OnTextChanged raised by that assignment sees the saved text,
        /// which is accepted. With the default NumberStyles, "1,000" and " 5 " parse and are kept,
        /// while "12a" and "1.2.3" are rolled back.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // マイナス記号単体または数値に変換可能、あるいは空白の場合
            if (
                !(!string.IsNullOrEmpty(this.Text) && !decimal.TryParse(this.Text, out _))
                || this.Text == "-")
            {
                // Only this path reaches base.OnTextChanged, so TextChanged subscribers never see
                // rejected text.
                this.currentText = this.Text;
            }
            else
            {
                //数値以外の文字は受付ない
                var currentCursorPosition = this.SelectionStart;
                int rejectedLength = (this.Text ?? "").Length;
                this.Text = this.currentText;
                // The caret moves back by the length of the rejected input, to where it was before
                // it, clamped to 0 at the low end.
                var newPosition = currentCursorPosition - (rejectedLength - (this.Text ?? "").Length);
                // For example, typing "a" at the end of "12" leaves the caret at 3 with a length
                // of 3. The text is restored to "12", so the caret goes to 3 - (3 - 2) = 2.
                this.SelectionStart = (newPosition < 0) ? 0 : newPosition;
                // Returning here skips base.OnTextChanged for the rejected text.
                return;
            }

            base.OnTextChanged(e);
        }

        #region IDmsFormControl メンバー

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// エラーを表すフォーマットをするためのものです。
        /// フォーマット内容は個別対応すること。
        /// </summary>
        public void SetErrorColor()
        {
            // 背景をピンクにすることでエラー表示とする。
            this.BackColor = Color.Salmon;
        }

        /// <summary>
        /// エラーフォーマットを解除する。
        /// </summary>
        public void ResetErrorColor()
        {
            // 通常色に戻す。
            this.ResetBackColor();
        }

        /// <summary>
        /// DmsNumberコンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DmsNumber
            //
            this.ResumeLayout(false);
        }

        #endregion IDmsFormControl メンバー

        #region フォーカスアウトした際の桁数処理

        /// <summary>
        /// テキストボックスのキー押下イベント（KeyUpではなく、KeyDown(押下)とKeyPress(文字挿入)のみに注目しています）
        /// 参照：https://teratail.com/questions/134744
        /// </summary>
        /// <param name="e">キーイベントパラメータ群</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Base runs first, so KeyPress subscribers see every key before this filter marks it
            // handled.
            base.OnKeyPress(e);

            var formatInfo = CultureInfo.CurrentCulture.NumberFormat;
            // char.IsDigit also accepts non-ASCII Unicode digits. Those fail decimal.TryParse and
            // are rolled back in OnTextChanged.
            string c = e.KeyChar.ToString();

            // This trace writes to Debug, so it only appears in debug builds.
            Debug.WriteLine("DmsNumber_KeyPress " + c + " Start:" + this.SelectionStart.ToString());

            // 数字
            if (char.IsDigit(c, 0)) return;

            // 先頭にマイナス記号
            if (this.SelectionStart == 0 && c.Equals(formatInfo.NegativeSign)) return;

            // 数字直後に小数点
            if (this.SelectionStart > 0 && c.Equals(formatInfo.NumberDecimalSeparator)) return;

            // Ctrl + V ならば入力許可
            if (e.KeyChar == (char)22 && (Control.ModifierKeys & Keys.Control) == Keys.Control) return;

            // Ctrl + C ならば入力許可
            if (e.KeyChar == (char)3 && (Control.ModifierKeys & Keys.Control) == Keys.Control) return;

            // BackSpace ならば入力許可
            if (e.KeyChar == (char)8) return;

            // Any other key is marked handled and never inserted, including letters and control
            // keys other than the three allowed above. The minus sign is allowed only at caret
            // position 0, and the decimal separator anywhere after it; a second separator is
            // caught later because the text no longer parses.
            e.Handled = true;
        }

        /// <summary>
        /// フォーカスアウトした際
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // Base runs first, so Leave subscribers see the text as typed.
            base.OnLeave(e);

            if (!string.IsNullOrWhiteSpace(this.Text))
            {
                // Text that does not parse, such as a lone "-", is left as is.
                if (decimal.TryParse(this.Text, out decimal d))
                {
                    // decimal.ToString drops leading zeros and grouping but keeps scale: "0012.50"
                    // becomes "12.50" and "1,000" becomes "1000".
                    this.Text = d.ToString();
                }
            }
        }

        #endregion フォーカスアウトした際の桁数処理
    }
}
