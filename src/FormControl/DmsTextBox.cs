/*
 * A TextBox whose designer-settable options are applied on each text change: conversion to upper
 * or lower case and removal of full-width characters through StringUtility.TrimFullWith, each
 * keeping the caret near where it was. A placeholder string is painted over the box after each
 * native paint while the box is empty, enabled, editable and unfocused. InitializeControl resets
 * every option to its Default value, and each ShouldSerialize/Reset pair lets the designer write
 * only changed values. Ctrl+A selects all, and SetErrorColor/ResetErrorColor toggle a salmon
 * background.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// Stec様画面C/T用 TextBoxコントロールクラス。
    /// </summary>
    [ToolboxItem(true)]
    public class DmsTextBox : TextBox, IDmsFormControl
    {
        /// <summary>
        /// プレースホルダ用フィールド
        /// </summary>
        private string _placeholder = string.Empty;

        /// <summary>
        /// 値記述
        /// </summary>
        private class Default
        {
            /// <summary>
            /// テキスト配置デフォルト値
            /// </summary>
            public static readonly HorizontalAlignment TextAlign = HorizontalAlignment.Left;

            /// <summary>
            /// あいまい検索の説明を出力するか デフォルト値
            /// </summary>
            public static readonly bool ShowFuzzyDescription = false;

            /// <summary>
            /// 予約文字の入力許可するか デフォルト値
            /// </summary>
            public static readonly bool AllowReservedCharacter = false;

            /// <summary>
            /// 全角文字の入力許可するか デフォルト値
            /// </summary>
            public static readonly bool AllowFullWithCharacter = true;

            /// <summary>
            /// 大文字、小文字変換設定 デフォルト値
            /// </summary>
            public static readonly UpperLowerType UpperLowerType = UpperLowerType.None;

            /// <summary>
            /// 高さデフォルト値
            /// </summary>
            public static readonly int Height = 23;

            /// <summary>
            /// 複数行デフォルト値
            /// </summary>
            public static readonly bool WordWrap = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsTextBox()
        {
            // The constructor applies the Default values through InitializeControl.
            InitializeControl();
        }

        /// <summary>
        /// あいまい検索の説明を表示するかどうか
        /// </summary>
        [
            Browsable(true),
            DefaultValue(false),
            Category("ElsaTro Drawing System"),
            Description("あいまい検索の説明を表示するかどうかを表します。")
        ]
        public bool ShowFuzzyDescription
        {
            // Gets its starting value of false from ResetShowFuzzyDescription in the constructor,
            // which matches its DefaultValue.
            get;
            set;
        }

        /// <summary>
        /// 予約文字の入力を許可するか
        /// </summary>
        [
            Browsable(true),
            DefaultValue(false),
            Category("ElsaTro Drawing System"),
            Description("予約文字の入力を許可するかどうかを表します。")
        ]
        public bool AllowReservedCharacter
        {
            get;
            set;
        }

        /// <summary>
        /// 全角文字の入力を許可するか
        /// </summary>
        [
            Browsable(true),
            DefaultValue(true),
            Category("ElsaTro Drawing System"),
            Description("全角文字の入力を許可するかどうかを表します。")
        ]
        public bool AllowFullWithCharacter
        {
            // Starts as true; when false, OnTextChanged strips full-width characters.
            get;
            set;
        }

        /// <summary>
        /// 大文字または小文字の設定
        /// </summary>
        [
            Browsable(true),
            DefaultValue(UpperLowerType.None),
            Category("ElsaTro Drawing System"),
            Description("文字を大文字、または、小文字に変換するかを表します。")
        ]
        public UpperLowerType UpperLowerType
        {
            // Read on every OnTextChanged; None leaves the letter case alone.
            get;
            set;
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
        /// The designer finds these methods by name; each ShouldSerialize returns true only when
        /// the value differs from Default.
        /// </summary>
        public virtual bool ShouldSerializeUpperLowerType()
        {
            return !(this.UpperLowerType == Default.UpperLowerType);
        }

        public virtual void ResetUpperLowerType()
        {
            this.UpperLowerType = Default.UpperLowerType;
        }

        public virtual bool ShouldSerializeShowFuzzyDescription()
        {
            return !(this.ShowFuzzyDescription == Default.ShowFuzzyDescription);
        }

        public virtual void ResetShowFuzzyDescription()
        {
            this.ShowFuzzyDescription = Default.ShowFuzzyDescription;
        }

        public virtual bool ShouldSerializeAllowReservedCharacter()
        {
            return !(this.AllowReservedCharacter == Default.AllowReservedCharacter);
        }

        public virtual void ResetAllowReservedCharacter()
        {
            this.AllowReservedCharacter = Default.AllowReservedCharacter;
        }

        public virtual bool ShouldSerializeAllowFullWithCharacter()
        {
            return !(this.AllowFullWithCharacter == Default.AllowFullWithCharacter);
        }

        public virtual void ResetAllowFullWithCharacter()
        {
            this.AllowFullWithCharacter = Default.AllowFullWithCharacter;
        }

        /// <summary>
        /// Used by InitializeControl to set the 23-pixel height.
        /// </summary>
        public virtual void ResetHeight()
        {
            this.Height = Default.Height;
        }

        public virtual void ResetWordWrap()
        {
            this.WordWrap = Default.WordWrap;
        }

        /// <summary>
        /// プレースホルダ
        /// </summary>
        public string Placeholder
        {
            get
            {
                return this._placeholder;
            }

            set
            {
                this._placeholder = value;
                // Invalidate forces a repaint so the new placeholder appears, or the old one is
                // cleared, on the next paint message.
                this.Invalidate();
            }
        }

        /// <summary>
        /// コントロールを初期化する。
        /// </summary>
        private void InitializeControl()
        {
            // AutoSize is turned off before ResetHeight so that the 23-pixel height is kept rather
            // than derived from the font.
            this.AutoSize = false;
            this.ResetShowFuzzyDescription();
            this.ResetAllowReservedCharacter();
            this.ResetAllowFullWithCharacter();
            this.ResetUpperLowerType();
            this.ResetHeight();
            this.ResetWordWrap();
            Init();
        }

        /// <summary>
        /// ショートカットキー処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        /// <param name="keyData">入力キー</param>
        /// <returns>処理結果</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, Keys keyData)
        {
            // Ctrl+A with no other modifier selects all and stops further handling of the key.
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

        protected override void OnTextChanged(EventArgs e)
        {
            if (this.UpperLowerType == UpperLowerType.Upper)
            {
                // 「HolanD」→入力途中(Oまで入力)→「HOLANd」→「HOLAND」(HOLANに入力→末尾までDだけが残る)となるので、小文字入力途中でも大文字に変換する実装。
                var currentCursorPosition = this.SelectionStart;
                // Assigning Text moves the caret, so its position and the old length are saved
                // first. Typing "c" at the end of "ab" gives length 3 and caret 3, and "ABC" is
                // still 3 long, so the caret returns to 3.
                int length = this.Text.Length;

                // When the case changes, this assignment raises OnTextChanged again. The nested
                // pass also runs the full-width step and base.OnTextChanged, so TextChanged
                // subscribers are called there and again at the end of this pass.
                this.Text = this.Text.ToUpper();

                // The caret is put back where it was, less what the nested pass removed (full-width
                // characters).
                currentCursorPosition -= length - this.Text.Length;
                this.SelectionStart = (currentCursorPosition < 0) ? 0 : currentCursorPosition;
            }
            else if (this.UpperLowerType == UpperLowerType.Lower)
            {
                // 小文字化
                var currentCursorPosition = this.SelectionStart;
                int length = this.Text.Length;

                // The same caret bookkeeping as the upper-case branch applies here.
                this.Text = this.Text.ToLower();

                currentCursorPosition -= length - this.Text.Length;
                this.SelectionStart = (currentCursorPosition < 0) ? 0 : currentCursorPosition;
            }

            if (!this.AllowFullWithCharacter)
            {
                // 全角文字を取り除く
                string text = this.Text;
                int p = this.SelectionStart;
                // If TrimFullWith shortens the text, the caret moves back by the number of
                // characters removed. For example, length 5 with the caret at 5 becoming length 3
                // puts the caret at 3.
                this.Text = StringUtility.TrimFullWith(text);
                // The caret is only moved when the trim actually changed the text.
                if (text != this.Text)
                {
                    var newPosition = p - (text.Length - this.Text.Length);
                    this.SelectionStart = (newPosition < 0) ? 0 : newPosition;
                }
            }

            // Base runs last, so TextChanged subscribers see the converted text.
            base.OnTextChanged(e);
        }

        public virtual bool ShouldSerializeTextAlign()
        {
            // TextAlign is inherited rather than redeclared; Left matches the TextBox default, and
            // InitializeControl does not call ResetTextAlign.
            return !(this.TextAlign == Default.TextAlign);
        }

        public virtual void ResetTextAlign()
        {
            this.TextAlign = Default.TextAlign;
        }

        #region IDmsFormControl メンバ

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public void Init()
        {
            // Do Nothing.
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

        #endregion IDmsFormControl メンバ

        /// <summary>
        /// プレースホルダを表示するために、メッセージに割り込みを作る。
        /// </summary>
        /// <param name="m">Windowsメッセージ</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            // The placeholder is drawn after the native paint so that it sits on top of the empty
            // box.
            if (m.Msg == Common.WindowsMessageId.Paint)
            {
                // The placeholder shows only while the box is enabled, editable, unfocused and
                // empty and a non-empty placeholder is set, so giving the box focus hides it.
                if (this.Enabled
                    && !this.ReadOnly
                    && !this.Focused
                    && this._placeholder != null
                    && this._placeholder.Length > 0
                    && this.TextLength == 0)
                {
                    // The Graphics from CreateGraphics is released by the using block after
                    // drawing.
                    using (var g = this.CreateGraphics())
                    {
                        // The client area is filled with BackColor first, covering what the native
                        // paint drew.
                        using (var back = new SolidBrush(this.BackColor)) g.FillRectangle(back, this.ClientRectangle);
                        // Each channel is the average of ForeColor and BackColor, with both halved
                        // before adding so no channel can exceed 255. Black text on white gives 0
                        // + 127 = 127 for R, G and B, and alpha 127 + 127 = 254.
                        var placeHolderColor = Color.FromArgb(
                            (this.ForeColor.A >> 1) + (this.BackColor.A >> 1),
                            (this.ForeColor.R >> 1) + (this.BackColor.R >> 1),
                            (this.ForeColor.G >> 1) + (this.BackColor.G >> 1),
                            (this.ForeColor.B >> 1) + (this.BackColor.B >> 1));

                        // The text is drawn at (1, 1) in the control's own font.
                        using (var brush = new SolidBrush(placeHolderColor)) g.DrawString(this._placeholder, this.Font, brush, 1.0f, 1.0f);
                    }
                }
            }
        }
    }
}
