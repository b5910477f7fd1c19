/*
 * Builds one labelled attribute-input row. Set reads an attribute definition row, picks a
 * DmsZokuseiType from its input type code, stores the limits and flags, then creates one value
 * control suited to that type and mode. The designer puts the label at Controls[0] of the flow
 * panel, and Set adds the value control as Controls[1]; Value, Validate and GetValueControl all
 * reach the value through that index, so Set must run first. The Value getter turns the control's
 * content into a normalised string, and the setter shows a stored string in the control. Validate
 * checks the getter's result against the limits; on the first failure it colours and focuses the
 * control and throws a LogicException. The Format, SelectList and ImeMode setters keep a value
 * only for certain types, so the type has to be set before them.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Utility;
using Velmeren.Common.Exception;
using Velmeren.Common.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Velmeren.Common.Utility.DateTimeUtility;

namespace DrawingManagementCommon.FormControl
{
    [ToolboxItem(false)]
    public partial class DmsZokuseiInput : DmsUserControl
    {
        /// <summary>
        /// Creates the row with only the label in its panel. No value control exists until Set is
        /// called, so until then Validate throws E0042 and GetValueControl returns null.
        /// </summary>
        public DmsZokuseiInput()
        {
            InitializeComponent();

            // With Inherit, the row scales with its parent form instead of using its own font or
            // DPI setting. Setting it again after InitializeComponent keeps it even if the
            // designer code changes.
            this.AutoScaleMode = AutoScaleMode.Inherit;
            // Double buffering paints the row off-screen first, which reduces flicker when the
            // auto-sized panel lays out again.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 属性の種類
        /// </summary>
        [DefaultValue(DmsZokuseiType.Custom)]
        private DmsZokuseiType _zokuseiType;
        /// <summary>
        /// コントロールの種類(テキスト・日付・数値・チェックボックス・表示のみ・リンク・コンボボックス・採番・独自)属性の種類を指定する
        /// </summary>
        public DmsZokuseiType ZokuseiType
        {
            // The property has no getter; the stored type decides which branch Value and Validate
            // take and which values the filtered setters keep. Set assigns it from the INPUT_TYPE
            // code before anything else.
            set
            {
                this._zokuseiType = value;
            }
        }

        /// <summary>
        /// Read-only mode decides which control Set builds for Number and Link attributes, and it
        /// makes Validate skip all checks. Set it before calling Set, or let Set take it from an
        /// IS_READ_ONLY_MODE column when the row has one.
        /// </summary>
        [DefaultValue(false)]
        private bool _isReadOnlyMode = false;
        /// <summary>
        /// 参照モードの場合はTrueをセットしてください
        /// </summary>
        public bool ReadOnlyMode
        {
            set
            {
                this._isReadOnlyMode = value;
            }
        }

        /// <summary>
        /// 属性値コントロールの属性値
        /// 必ずValidateメソッドを内で実行した後に該当プロパティは呼出すこと。
        /// </summary>
        /// <value>属性値コントロールの属性値</value>
        [Browsable(false)]
        [Category("ElsaTro Drawing System")]
        [Description("属性値コントロールの属性値")]
        public string Value
        {
            get
            {
                // GetValueControl returns null before Set has run. Each branch then casts to the
                // control type Set created for the current ZokuseiType, so the getter relies on
                // both matching.
                Control ctl = GetValueControl();

                /*テキスト属性*/
                string value = string.Empty;
                // Whitespace-only text is reported as an empty string, so Required checks treat
                // spaces as no input. Other text is returned untrimmed.
                if (_zokuseiType.Equals(DmsZokuseiType.TextBox))
                {
                    var t = (DmsTextBox)ctl;
                    return string.IsNullOrWhiteSpace(t.Text) ? string.Empty : t.Text;
                }
                /*日付属性*/
                if (_zokuseiType.Equals(DmsZokuseiType.Date))
                {
                    // The date is normalised to yyyy/MM/dd whatever CustomFormat the control
                    // shows, so the stored form does not depend on the display format.
                    DmsDate dms_date = (DmsDate)ctl;
                    string customFormat = dms_date.CustomFormat;
                    string formatedString = dms_date.Text; //入力された値

                    DateTime? textValue = dms_date.Value;
                    string textValueStr = textValue == null ? string.Empty : textValue.Value.ToString(customFormat);

                    // If the control's Value, printed in CustomFormat, equals the displayed text
                    // exactly, the text is in step with Value and Value is used. Otherwise the raw
                    // text is parsed on its own in the last branch.
                    if (!string.IsNullOrWhiteSpace(textValueStr) && textValueStr.Equals(formatedString))
                    {
                        return textValue.Value.ToString("yyyy/MM/dd");
                    }
                    else if (string.IsNullOrEmpty(formatedString))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // Text that does not match CustomFormat exactly gives an empty string.
                        // Validate then sees blank output with non-blank raw text and reports
                        // E0005.
                        return DateTimeUtility.IsParseExact(formatedString, customFormat) ?
                                             DateTime.ParseExact(formatedString, customFormat, null).ToString("yyyy/MM/dd") : string.Empty;
                    }
                }
                /*数値属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Number) || _zokuseiType.Equals(DmsZokuseiType.KaiteiNo))
                {
                    // Number and KaiteiNo both read the raw text and keep only digits, '.' and
                    // '-', which drops group separators and any other characters before parsing.
                    value = ctl.Text;
                    //数値属性（半角数字のみ受け付ける）
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // The result is parsed and printed with the current culture. For example,
                        // 1,234.50 is stripped to 1234.50 and prints back as 1234.50, keeping the
                        // trailing zero. Input like 1-2 stays 1-2, fails TryParse and gives an
                        // empty string.
                        value = Regex.Replace(value, @"[^0-9.-]", "");

                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            decimal valueDecimal;
                            if (decimal.TryParse(value, out valueDecimal))
                            {
                                return valueDecimal.ToString();
                            }
                        }
                    }
                    return string.Empty;
                }
                /*チェックボックス属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.CheckBox))
                {
                    // A checkbox always yields 1 for checked and 0 for unchecked. The setter reads
                    // the same encoding back.
                    var cb = (DmsCheckbox)ctl;
                    return cb.Checked ? "1" : "0";
                }
                /*リンク属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Link))
                {
                    // Link text is returned as shown, whether the control is a LinkLabel or an
                    // edit text box, because both expose it through Control.Text.
                    return string.IsNullOrWhiteSpace(ctl.Text) ? string.Empty : ctl.Text;
                }
                /*コンボ属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.ComboBox))
                {
                    // The combo returns its displayed text, not the item ID; IDs are looked up
                    // only in Validate.
                    var cb = (DmsComboBox)ctl;
                    return string.IsNullOrWhiteSpace(cb.Text) ? string.Empty : cb.Text;
                }
                /*採番属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Saiban))
                {
                    // A Saiban attribute that already has a value is shown in a text box, and one
                    // still to be numbered uses a combo of numbering rules.
                    if (ctl as DmsTextBox != null)
                    {
                        return string.IsNullOrWhiteSpace(((DmsTextBox)ctl).Text) ? string.Empty : ((DmsTextBox)ctl).Text;
                    }
                    else
                    {
                        // For the rule combo, the shown rule name is returned only when
                        // SelectedValue converts to a non-blank string. Otherwise the result is
                        // empty.
                        if (!string.IsNullOrWhiteSpace(((DmsComboBox)ctl).SelectedValue.ToString()))
                        {
                            return ((DmsComboBox)ctl).Text.ToString();
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }

                /*それ以外*/
                else
                {
                    // The remaining case, which covers Custom, reads the text box at Controls[1]
                    // directly.
                    DmsTextBox t = (DmsTextBox)Pnl_ZokuseiInput.Controls[1];
                    return t.Text;
                }
            }
            set
            {
                // Controls[1] is read directly, so Value may only be assigned once Set has added
                // the value control.
                Control ctl = Pnl_ZokuseiInput.Controls[1];
                /*テキスト属性*/
                if (_zokuseiType.Equals(DmsZokuseiType.TextBox))
                {
                    var t = (DmsTextBox)ctl;
                    t.Text = value;
                    return;
                }
                /*日付属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Date))
                {
                    DmsDate dms_date = (DmsDate)ctl;

                    DateTime dt;
                    // Text that DateTime.TryParse rejects clears the control by setting Value to
                    // null instead of leaving an older date.
                    if (DateTime.TryParse(value, out dt))
                    {
                        dms_date.Value = dt;
                    }
                    else
                    {
                        dms_date.Value = null;
                    }
                    return;
                }
                /*数値属性 LDMSCTR-1646 [DMS][A8no520][UNDER009]作図２画面_属性値入力 数値属性の表示　*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Number))
                {
                    //参照モード
                    if (ctl is DmsTextBox)
                    {
                        var t = (DmsTextBox)ctl;

                        // In read-only mode the number is formatted with the en-US N pattern,
                        // fixed to MaxDecimalDigit places, and grouped with commas only when a
                        // Format is set. For example, 1234.5 with MaxDecimalDigit 2 shows 1234.50
                        // when Format is blank and 1,234.50 otherwise.
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            decimal valueDecimal;
                            // When parsing fails, valueDecimal stays 0, so non-blank text that is
                            // not a number is shown as zero, for example 0.00 with two decimal
                            // places.
                            decimal.TryParse(value, out valueDecimal);

                            NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
                            numberFormat.NumberDecimalDigits = MaxDecimalDigit;
                            // 書式「0」｢書式なし｣
                            if (string.IsNullOrWhiteSpace(_format))
                            {
                                // An empty group separator turns off the thousands commas that the
                                // N pattern would otherwise insert.
                                numberFormat.NumberGroupSeparator = "";
                            }
                            t.Text = valueDecimal.ToString("N", numberFormat);

                        }
                        else
                        {
                            t.Text = string.Empty;
                        }
                    }
                    //編集モード 
                    else
                    {
                        // In edit mode the text is replaced only when the value parses as a
                        // decimal. Otherwise the control keeps whatever text it had.
                        var t = (DmsNumber)ctl;

                        decimal valueDecimal;
                        if (decimal.TryParse(value, out valueDecimal))
                        {
                            t.Text = valueDecimal.ToString();
                        }
                    }
                    return;
                }
                /*チェックボックス属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.CheckBox))
                {
                    var cb = (DmsCheckbox)Pnl_ZokuseiInput.Controls[1];
                    // Only the exact string 1 checks the box; null, 0 or any other text leaves it
                    // unchecked.
                    cb.Checked = "1".Equals(value);
                    return;
                }
                /*リンク属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Link))
                {
                    Pnl_ZokuseiInput.Controls[1].Text = value;
                    return;
                }
                /*コンボ属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.ComboBox))
                {
                    var cb = (DmsComboBox)Pnl_ZokuseiInput.Controls[1];
                    // isExists records whether the value is one of the listed display values. An
                    // unlisted value is still shown unless IsSelectOnly is set, in which case the
                    // combo text is left empty.
                    bool isExists = false;
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // The lookup needs SelectList, which Set loads for ComboBox before it
                        // assigns Value. A matching value is written through SelectedText.
                        foreach (DataRow dr in _selectList.Rows)
                        {
                            if (dr[TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT_VALUE.ToString()].Equals(value))
                            {
                                isExists = true;
                                cb.SelectedText = value;
                                break;
                            }
                        }
                        // 選択一覧に存在しない属性値の場合
                        if (!isExists)
                        {
                            // 非選択のみの場合プルダウンは非選択
                            cb.SelectedText = IsSelectOnly ? string.Empty : value;
                        }
                    }
                    else
                    {
                        // A blank value clears the selection instead of searching the list.
                        cb.SelectedIndex = -1;
                    }
                    return;
                }
                /*採番属性*/
                else if (_zokuseiType.Equals(DmsZokuseiType.Saiban))
                {
                    if (ctl as DmsTextBox != null)
                    {
                        ((DmsTextBox)ctl).Text = string.IsNullOrWhiteSpace(value) ? string.Empty : value;
                    }
                    else
                    {
                        // For the rule combo, the value is a rule name, and the matching row's
                        // SAIBAN_RULE_ID becomes SelectedValue. An unknown name clears the text,
                        // and a blank value changes nothing.
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            bool isExist = false;
                            foreach (DataRow dr in _selectList.Rows)
                            {
                                if (dr["SAIBAN_RULE_NAME"].Equals(value))
                                {
                                    isExist = true;
                                    ((DmsComboBox)ctl).SelectedValue = dr["SAIBAN_RULE_ID"].ToString();
                                    break;
                                }
                            }

                            if (!isExist)
                            {
                                ((DmsComboBox)ctl).Text = string.Empty;
                            }
                        }
                    }
                    return;
                }
                /*改訂番数属性 LDMSCTR-1646 [DMS][A8no520][UNDER009]作図２画面_属性値入力 改訂番数属性の表示*/
                else if (_zokuseiType.Equals(DmsZokuseiType.KaiteiNo))
                {
                    // KaiteiNo text is assigned as given, with no parsing; Validate later checks
                    // that it is a whole number in range.
                    DmsNumber t = (DmsNumber)GetValueControl();
                    t.Text = value;
                    return;
                }
                else
                {
                    // Custom and any other remaining type write straight into the text box.
                    DmsTextBox t = (DmsTextBox)Pnl_ZokuseiInput.Controls[1];
                    t.Text = value;
                    return;
                }
            }
        }

        /// <summary>
        /// 書式 - 日付型のみ有効、datetime型の書式あります。デフォルト表示はyyyy/MM/dd
        /// </summary>
        [DefaultValue("")]
        private string _format;
        /// <summary>
        /// 数値属性、参照モードにて使われる表示書式
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("書式 - 日付・参照モードの数値型のみ有効")]
        public string Format
        {
            set
            {
                // Format is kept only for Number and Date, so ZokuseiType must already be set. For
                // Date it becomes the DmsDate CustomFormat, and for a read-only Number a non-blank
                // Format turns on digit grouping.
                if (_zokuseiType.Equals(DmsZokuseiType.Number) || _zokuseiType.Equals(DmsZokuseiType.Date))
                {
                    this._format = value;
                }
            }
        }

        /// <summary>
        /// Holds the choices for ComboBox, using the select value and ID columns, or for Saiban,
        /// using the rule name and rule ID columns. The Value setter and Validate loop over its
        /// rows, so for those types it must be set before them.
        /// </summary>
        private DataTable _selectList;
        /// <summary>
        /// 選択値一覧 - コンボ・採番型のみ有効
        /// </summary>
        /// <value>選択値一覧</value>
        [Category("ElsaTro Drawing System")]
        [Description("選択値一覧 - コンボ・採番型のみ有効")]
        public DataTable SelectList
        {
            set
            {
                // Assignments for any other type are ignored and the previous list is kept.
                this._selectList = _zokuseiType.Equals(DmsZokuseiType.ComboBox) || _zokuseiType.Equals(DmsZokuseiType.Saiban) ? value : _selectList;
            }
        }

        /// <summary>
        /// 最大バイト数 - 文字列型のみ有効
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("最大バイト数 - 文字列型のみ有効")]
        [DefaultValue(100)]
        public int MaxBytes { get; set; }

        /// <summary>
        /// 最大桁数（整数部） - 数値型のみ有効
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("最大桁数：整数部 - 数値型のみ有効")]
        [DefaultValue(1)]
        public int MaxIntegralDigit { get; set; }

        /// <summary>
        /// 最大桁数（小数部） - 数値型のみ有効
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("最大桁数：小数部 - 数値型のみ有効")]
        [DefaultValue(0)]
        public int MaxDecimalDigit { get; set; }

        /// <summary>
        /// 作業者入力メモ
        /// </summary>
        public string Memo { get; set; }

        [DefaultValue(ImeMode.Disable)]
        private ImeMode _imeMode;
        /// <summary>
        /// IMEモード - 文字列型のみ有効
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("IMEモード - 文字列型のみ有効")]
        public ImeMode ImeMode
        {
            get
            {
                return _imeMode;
            }
            set
            {
                // Only a TextBox attribute accepts a new IME mode; for any other type the stored
                // mode is left unchanged. That stored mode is what Set passes on to Date and Link
                // edit controls.
                _imeMode = _zokuseiType.Equals(DmsZokuseiType.TextBox) ? value : _imeMode;
            }
        }

        /// <summary>
        /// 属性ラベルテキスト
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("ラベルテキスト")]
        public string Label
        {
            get
            {
                return Lbl_KomokuName.Text;
            }
            set
            {
                Lbl_KomokuName.Text = value;
            }
        }

        /// <summary>
        /// 編集不可フラグ
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("入力不可フラグ")]
        [DefaultValue(false)]
        public bool Disabled { get; set; }

        /// <summary>
        /// 必須フラグ
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("必須フラグ")]
        public bool Required { get; set; }

        /// <summary>
        /// 選択のみフラグ
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("選択のみフラグ")]
        public bool IsSelectOnly { get; set; }

        /// <summary>
        /// 属性グループID
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("属性グループID")]
        [DefaultValue("")]
        public string Zokusei_Group_Id { get; set; }

        /// <summary>
        /// 属性グループ名
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("属性グループ名")]
        [DefaultValue("")]
        public string Zokusei_Group_Name { get; set; }

        /// <summary>
        /// 属性項目ID
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("属性項目ID")]
        [DefaultValue("")]
        public string Zokusei_Komoku_Id { get; set; }

        /// <summary>
        /// ラベルの横幅
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [Description("ラベルの横幅")]
        [DefaultValue(150)]
        public int LabelWidth
        {
            // The label's own Width is read and written, so the value control that follows it in
            // the flow panel moves with it.
            get
            {
                return Lbl_KomokuName.Width;
            }
            set
            {
                Lbl_KomokuName.Width = value;
            }
        }

        /// <summary>
        /// DataRowをDmsZokuseiInputに当てる
        /// </summary>
        /// <param name="zokuseiSetting"></param>
        public void Set(DataRow zokuseiSetting)
        {
            // The INPUT_TYPE code is compared as a string. Codes 1 to 7 and 11 map to types, and
            // any other code, including a blank or DBNull column, gives Custom.
            string inputType = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.INPUT_TYPE.ToString()].ToString();
            //属性の種類
            switch (inputType)
            {
                case "1":
                    ZokuseiType = DmsZokuseiType.TextBox;
                    break;
                case "2":
                    ZokuseiType = DmsZokuseiType.Date;
                    break;
                case "3":
                    ZokuseiType = DmsZokuseiType.Number;
                    break;
                case "4":
                    ZokuseiType = DmsZokuseiType.CheckBox;
                    break;
                case "5":
                    ZokuseiType = DmsZokuseiType.Link;
                    break;
                case "6":
                    ZokuseiType = DmsZokuseiType.ComboBox;
                    break;
                case "7":
                    ZokuseiType = DmsZokuseiType.Saiban;
                    break;
                case "11":
                    ZokuseiType = DmsZokuseiType.KaiteiNo;
                    break;
                default:
                    ZokuseiType = DmsZokuseiType.Custom;
                    break;
            }

            int number;
            // Each limit is replaced only when its column parses as an int, so a blank or
            // non-numeric column keeps the property's previous value.
            if (int.TryParse(zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.LENGTH.ToString()].ToString(), out number)) MaxBytes = number;
            if (int.TryParse(zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.LENGTH_INT.ToString()].ToString(), out number)) MaxIntegralDigit = number;
            if (int.TryParse(zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.LENGTH_DEC.ToString()].ToString(), out number)) MaxDecimalDigit = number;
            Memo = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.MEMO.ToString()].ToString();

            // Format is assigned after ZokuseiType because its setter discards the value unless
            // the type is Number or Date.
            Format = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.INPUT_FORM.ToString()].ToString();

            Label = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU_NAME.ZOKUSEI_KOMOKU_NAME.ToString()].ToString();
            // Flags use object equality with the string 1, so only a column holding exactly the
            // string 1 turns a flag on.
            Required = "1".Equals(zokuseiSetting[Const.TBM_ZOKUSEI_SET.MUST_INPUT_FLG.ToString()]);
            Disabled = "1".Equals(zokuseiSetting[Const.TBM_ZOKUSEI_SET.INPUT_DISABLED_FLG.ToString()]);
            IsSelectOnly = "1".Equals(zokuseiSetting[Const.TBM_ZOKUSEI_SET.SELECT_ONLY_FLG.ToString()]);

            // IS_READ_ONLY_MODE is optional; without the column, ReadOnlyMode keeps whatever the
            // caller set before Set.
            if (zokuseiSetting.Table.Columns.Contains("IS_READ_ONLY_MODE"))
            {
                ReadOnlyMode = "1".Equals(zokuseiSetting["IS_READ_ONLY_MODE"]);
            }

            // Zokusei_Group_Name is used as the prefix of every validation message that Validate
            // builds.
            Zokusei_Group_Id = zokuseiSetting[Const.TBM_ZOKUSEI_SET.ZOKUSEI_GROUP_ID.ToString()].ToString();
            Zokusei_Group_Name = zokuseiSetting[Const.TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME.ToString()].ToString();
            Zokusei_Komoku_Id = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID.ToString()].ToString();

            //IMEモード
            string imeModeString = zokuseiSetting[Const.TBM_ZOKUSEI_KOMOKU.IME_MODE.ToString()].ToString();
            // IME code 1 means On and anything else means Off. The ImeMode setter then drops the
            // result unless the type is TextBox.
            ImeMode imeMode = ("1".Equals(imeModeString) ? ImeMode.On : ImeMode.Off);
            ImeMode = imeMode;

            //属性値
            var zokuseiValue = zokuseiSetting[Const.TBW_ZOKUSEI.ZOKUSEI_VALUE.ToString()].ToString();

            //選択値一覧
            if (_zokuseiType.Equals(DmsZokuseiType.ComboBox))
            {
                // For combo attributes the SELECT_LIST column must hold a DataTable. It supplies
                // both the combo items and the lookups in Value and Validate.
                SelectList = (DataTable)zokuseiSetting[Const.TBW_ZOKUSEI.SELECT_LIST.ToString()];
            }
            else if (_zokuseiType.Equals(DmsZokuseiType.Saiban))
            {
                // A Saiban attribute loads its rule list only while it has no value, because an
                // attribute that already has a number is shown in a plain text box.
                if (string.IsNullOrWhiteSpace(zokuseiValue))
                {
                    SelectList = (DataTable)zokuseiSetting[Const.TBW_ZOKUSEI.SAIBAN_LIST.ToString()];
                }
            }

            // One value control is created per type, and each case assigns ctl. The control type
            // chosen here fixes the casts used later by Value and Validate.
            Control ctl = null;
            switch (_zokuseiType)
            {
                /*テキスト属性*/
                case DmsZokuseiType.TextBox:
                    ctl = new DmsTextBox();
                    var t = (DmsTextBox)ctl;
                    t.ImeMode = ImeMode;
                    // MaxLength caps the number of characters typed. Validate separately checks
                    // the byte count of the value against the same MaxBytes.
                    t.MaxLength = MaxBytes;
                    break;
                /*日付属性*/
                case DmsZokuseiType.Date:
                    ctl = new DmsDate();
                    var ctlDate = (DmsDate)ctl;
                    ctlDate.ImeMode = ImeMode;
                    // Without a Format, the DmsDate keeps its own CustomFormat, and the Value
                    // getter and Validate use that format for parsing.
                    if (!string.IsNullOrWhiteSpace(_format))
                    {
                        ctlDate.CustomFormat = _format;
                    }
                    break;
                /*数値属性 LDMSCTR-1646 [DMS][A8no520][UNDER009]作図２画面_属性値入力 数値属性の表示　*/
                case DmsZokuseiType.Number:
                    // 参照モード
                    if (_isReadOnlyMode)
                    {
                        var txt = new DmsTextBox();
                        txt.TextAlign = HorizontalAlignment.Right;
                        ctl = txt;
                    }
                    else // 編集モード
                    {
                        var number_ctl = new DmsNumber();
                        // MaxLength allows at least one integer digit, plus the decimal digits,
                        // plus two more characters, which is room for a minus sign and a point.
                        // For example, 5 integer and 2 decimal digits give 9.
                        number_ctl.MaxLength = (MaxIntegralDigit > 0 ? MaxIntegralDigit : 1) + MaxDecimalDigit + 2;
                        ctl = number_ctl;
                    }
                    break;
                /*チェックボックス属性*/
                case DmsZokuseiType.CheckBox:
                    ctl = new DmsCheckbox();
                    break;
                /*リンク属性*/
                case DmsZokuseiType.Link:
                    //参照モード
                    if (_isReadOnlyMode)
                    {
                        // In read-only mode the link is a LinkLabel whose click handler starts its
                        // text. In edit mode it is a text box limited to ONE_KILO_BYTE characters.
                        var linklabel = new LinkLabel();
                        linklabel.AutoEllipsis = true;
                        linklabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_Clicked);
                        ctl = linklabel;
                    }
                    //編集モード
                    else
                    {
                        var tmp = new DmsTextBox();
                        tmp.MaxLength = Constants.ONE_KILO_BYTE;
                        tmp.ImeMode = ImeMode;
                        ctl = tmp;
                    }
                    break;
                /*コンボ属性*/
                case DmsZokuseiType.ComboBox:
                    var cb = new DmsComboBox();
                    cb.MaxLength = Constants.ONE_KILO_BYTE;
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    // The combo shows ZOKUSEI_SELECT_VALUE and uses ZOKUSEI_SELECT_ID as its
                    // value, the same columns the Value setter and Validate match against.
                    cb.setDataTable(_selectList, TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT_VALUE.ToString(), TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT_ID.ToString());
                    ctl = cb;
                    break;
                /*採番属性*/
                case DmsZokuseiType.Saiban:
                    if (!string.IsNullOrWhiteSpace(zokuseiValue))//採番済の場合
                    {
                        var saiban_tb = new DmsTextBox();
                        // A number that is already set cannot be changed: a text box is used and
                        // Disabled is forced on, which also makes Validate skip this row.
                        Disabled = true;
                        ctl = saiban_tb;
                    }
                    else
                    {
                        var cb_saiban = new DmsComboBox();
                        cb_saiban.MaxLength = Constants.ONE_KILO_BYTE;
                        cb_saiban.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                        // The combo displays SAIBAN_RULE_NAME and uses SAIBAN_RULE_ID as its
                        // value, matching the lookup in the Value setter.
                        cb_saiban.setDataTable(_selectList, TBM_SAIBAN.SAIBAN_RULE_NAME.ToString(),
                                                     TBM_SAIBAN.SAIBAN_RULE_ID.ToString());  //2016/09/08 追加
                        ctl = cb_saiban;
                    }
                    break;
                case DmsZokuseiType.KaiteiNo:
                    /*改訂番数属性 LDMSCTR-1646 [DMS][A8no520][UNDER009]作図２画面_属性値入力 改訂番数属性の表示*/
                    var number_ctl_kaiteiNo = new DmsNumber();
                    // Nine characters fit 999999999, the largest revision number Validate accepts.
                    number_ctl_kaiteiNo.MaxLength = 9;
                    ctl = number_ctl_kaiteiNo;
                    break;
                case DmsZokuseiType.Custom:
                    var tb = new DmsTextBox();
                    // Custom attributes have no editor of their own, so they are shown in a text
                    // box that is always disabled.
                    Disabled = true;
                    ctl = tb;
                    break;
            }

            // The value control becomes Controls[1] after the designer's label, the index every
            // accessor relies on.
            Pnl_ZokuseiInput.Controls.Add(ctl);
            Control valueControl = Pnl_ZokuseiInput.Controls[1];
            /*採番属性の場合は、表示値をコンボボックスに設定*/
            if (CheckIsSaibanType() && valueControl as DmsComboBox != null)
            {
                // A Saiban row that has no number yet preselects its rule through
                // ZOKUSEI_SELECT_ID, since its value column is blank. Every other case goes
                // through the Value setter.
                string saibanId = zokuseiSetting[TBW_ZOKUSEI.ZOKUSEI_SELECT_ID.ToString()].ToString();
                ((DmsComboBox)valueControl).SelectedValue = saibanId;
            }
            else
            {
                Value = zokuseiValue;
            }

            //  LDMSCTR-1645 作図２画面上の属性値未入力時、表示されているはずの属性値入力欄が表示されない。
            // サイズ変更
            valueControl.Size = new System.Drawing.Size(180, Lbl_KomokuName.Height);
            // The row above fixes the width at 180 pixels and the height to the label's. Left
            // anchoring without top or bottom keeps the control vertically centred beside the
            // label in the flow panel.
            valueControl.Anchor = AnchorStyles.Left;

            // Read-only mode and Disabled both lock the control. A control with a writable
            // ReadOnly property gets it set through reflection, and a checkbox, which has none, is
            // disabled instead. Any other control without ReadOnly is left as it is.
            bool isReadOnly = _isReadOnlyMode || Disabled;
            if (isReadOnly)
            {
                //  編集不可
                PropertyInfo readOnlyproperty = valueControl.GetType().GetProperty("ReadOnly");
                if (readOnlyproperty != null && readOnlyproperty.CanWrite)
                {
                    readOnlyproperty.SetValue(valueControl, isReadOnly);
                }
                else
                {
                    if (valueControl as DmsCheckbox != null)
                    {
                        valueControl.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// DmsZokuseiInput内の属性値コントロールを取得する
        /// 通常は、DmsZokuseiInputのValueプロパティを使用してください
        /// </summary>
        /// <returns></returns>
        public Control GetValueControl()
        {
            // Returns null until Set has added the value control, so callers can test for it
            // instead of failing on the index.
            return (Pnl_ZokuseiInput.Controls.Count > 1) ? Pnl_ZokuseiInput.Controls[1] : null;
        }

        /// <summary>
        /// 属性の種類が「採番型」かどうかのチェック
        /// </summary>
        /// <returns></returns>
        public bool CheckIsSaibanType()
        {
            return this._zokuseiType.Equals(DmsZokuseiType.Saiban);
        }

        public void Validate()
        {
            // A panel holding only the label means Set has not run, which is reported as E0042
            // with the attribute-value label text.
            if (Pnl_ZokuseiInput.Controls.Count == 1)
            {
                throw new LogicException("E0042", DmsLanguage.GetText(LabelId.zokuseiValue));
            }
            else if (Disabled || _isReadOnlyMode)
            {
                // Disabled or read-only rows are not validated at all. This includes numbered
                // Saiban and Custom rows, which Set always disables.
                return;
            }

            Control ctl = Pnl_ZokuseiInput.Controls[1];
            string value = string.Empty;
            // Messages name the field as group name, a space-colon-space separator and the label,
            // for example G : L.
            string controlName = Zokusei_Group_Name + " : " + Label;  //2016/09/09 修正

            // The checks below work on the normalised string from the Value getter. The raw
            // control text is read only to tell blank input from input that could not be parsed.
            value = Value;
            /*テキスト属性*/
            if (_zokuseiType.Equals(DmsZokuseiType.TextBox))
            {
                ((DmsTextBox)ctl).ResetErrorColor();
                //必須入力チェック
                if (this.Required && string.IsNullOrWhiteSpace(value))
                {
                    ((DmsTextBox)ctl).SetErrorColor();
                    ((DmsTextBox)ctl).Focus();
                    throw new LogicException("E0001", controlName);
                }
                //桁数チェック
                if (StringUtility.GetByteCount(value) > MaxBytes)
                {
                    ((DmsTextBox)ctl).SetErrorColor();
                    ((DmsTextBox)ctl).Focus();
                    // E0004 reports the byte limit and the measured byte count of the value.
                    throw new LogicException("E0004", controlName, MaxBytes.ToString(), StringUtility.GetByteCount(value).ToString());
                }
            }
            /*数値属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.Number))
            {
                ((DmsNumber)ctl).ResetErrorColor();
                bool isNotBlank = !string.IsNullOrWhiteSpace(value);

                // A blank normalised value with non-blank raw text means the input could not be
                // read as a number, for example 1-2. This is reported as E0024 before the Required
                // check.
                if (!isNotBlank && !string.IsNullOrWhiteSpace(((DmsNumber)ctl).Text))
                {
                    ((DmsNumber)ctl).SetErrorColor();
                    ((DmsNumber)ctl).Focus();
                    throw new LogicException("E0024", controlName);   //2016/09/09 修正
                }

                //2016/09/09 no206-no210 修正
                //必須入力チェック
                if (this.Required && !isNotBlank)
                {
                    ((DmsNumber)ctl).SetErrorColor();
                    ((DmsNumber)ctl).Focus();
                    throw new LogicException("E0001", controlName);   //2016/09/09 修正
                }
                if (isNotBlank)
                {
                    //最大桁数（整数部）、最小最大数チェック
                    string maxInt = (MaxIntegralDigit == 0 ? "0" : new string('9', MaxIntegralDigit)) + (MaxDecimalDigit == 0 ? "" : "." + new string('9', MaxDecimalDigit));
                    // The bound is built as text from the digit limits. For example, 3 integer and
                    // 2 decimal digits give 999.99, so the allowed range is -999.99 to 999.99.
                    // With 0 integer digits and 2 decimal digits the bound is 0.99, and with both
                    // at zero only 0 is allowed.
                    decimal maxVal = decimal.Parse(maxInt);
                    decimal minVal = maxVal * decimal.MinusOne;
                    // value is the getter's own decimal string, so this Parse reads back what
                    // TryParse produced.
                    decimal value1 = decimal.Parse(value);
                    if (value1 > maxVal || value1 < minVal)
                    {
                        ((DmsNumber)ctl).SetErrorColor();
                        ((DmsNumber)ctl).Focus();
                        throw new LogicException("E0007", controlName, minVal.ToString(), maxVal.ToString(), value1.ToString());
                    }

                    // Decimal places are counted on the normalised string, which keeps trailing
                    // zeros, so 1.50 counts as two places and fails when MaxDecimalDigit is 1.
                    String[] checkValue = value.Split('.');
                    if (checkValue.Length > 1)
                    {
                        //最大小数部桁数チェック
                        if (MaxDecimalDigit < checkValue[1].Length)
                        {
                            ((DmsNumber)ctl).SetErrorColor();
                            ((DmsNumber)ctl).Focus();
                            throw new LogicException("E0089", controlName, MaxDecimalDigit.ToString(), checkValue[1].Length.ToString());
                        }
                    }
                }
            }
            /*日付属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.Date))
            {
                ((DmsDate)ctl).ResetErrorColor();
                bool isNotBlank = !string.IsNullOrWhiteSpace(value);

                // A non-blank getter result is already a parsed date and passes. A blank result is
                // an error only when raw text fails CustomFormat, which gives E0005, or when the
                // field is Required and empty, which gives E0001.
                if (!isNotBlank)
                {
                    string dateValue = ((DmsDate)ctl).Text;
                    string dateFormat = ((DmsDate)ctl).CustomFormat;

                    if (!string.IsNullOrWhiteSpace(dateValue))
                    {
                        if (!DateTimeUtility.IsParseExact(dateValue, dateFormat))
                        {
                            ((DmsDate)ctl).SetErrorColor();
                            ((DmsDate)ctl).Focus();
                            throw new LogicException("E0005", controlName, dateFormat, dateValue);
                        }
                    }
                    else
                    {
                        //必須入力チェック
                        if (this.Required)
                        {
                            //ValueControlが空
                            ((DmsDate)ctl).SetErrorColor();
                            ((DmsDate)ctl).Focus();
                            throw new LogicException("E0001", controlName);
                        }
                    }
                }
            }
            /*チェックボックス属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.CheckBox))
            {
                ((DmsCheckbox)ctl).ResetErrorColor();
                if (!"1".Equals(value) && !"0".Equals(value))
                {
                    ((DmsCheckbox)ctl).SetErrorColor();
                    ((DmsCheckbox)ctl).Focus();
                    throw new LogicException("E0001", controlName);
                }
            }
            /*リンク属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.Link))
            {
                // A LinkLabel exists only in read-only mode, which has already returned above.
                // These checks therefore apply to the edit text box and its fixed ONE_KILO_BYTE
                // byte limit.
                if (ctl as LinkLabel == null)
                {
                    ((DmsTextBox)ctl).ResetErrorColor();
                    //必須入力チェック
                    if (this.Required && string.IsNullOrWhiteSpace(value))
                    {
                        ((DmsTextBox)ctl).SetErrorColor();
                        ((DmsTextBox)ctl).Focus();
                        throw new LogicException("E0001", controlName);
                    }
                    //桁数チェック
                    if (StringUtility.GetByteCount(value) > Constants.ONE_KILO_BYTE)  //2016/09/08 修正
                    {
                        ((DmsTextBox)ctl).SetErrorColor();
                        ((DmsTextBox)ctl).Focus();
                        throw new LogicException("E0004", controlName, Constants.ONE_KILO_BYTE.ToString(), StringUtility.GetByteCount(value).ToString());
                    }
                }
            }
            /*コンボ属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.ComboBox))
            {
                ((DmsComboBox)ctl).ResetErrorColor();

                // A blank combo fails only when Required. Non-blank text goes on to the list
                // lookup, the select-only check and the byte check.
                if (string.IsNullOrWhiteSpace(value))
                {
                    //必須入力チェック
                    if (this.Required)
                    {
                        ((DmsComboBox)ctl).SetErrorColor();
                        ((DmsComboBox)ctl).Focus();
                        throw new LogicException("E0001", controlName);
                    }
                }
                else
                {
                    // A typed value that equals a listed display value selects that row's ID, so a
                    // hand-typed choice counts as a selection.
                    foreach (DataRow dr in _selectList.Rows)
                    {
                        //選択一覧内に選択値がある場合
                        if (dr[TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT_VALUE.ToString()].Equals(value))
                        {
                            ((DmsComboBox)ctl).SelectedValue = dr[TBM_ZOKUSEI_SELECT.ZOKUSEI_SELECT_ID.ToString()].ToString();
                            break;
                        }
                    }

                    //選択のみの場合
                    if (IsSelectOnly)
                    {
                        // With IsSelectOnly the value becomes the selected ID, and a blank ID
                        // gives E0028. The byte check below then measures that ID rather than the
                        // typed text.
                        value = ((DmsComboBox)ctl).SelectedValue.ToString();
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            ((DmsComboBox)ctl).SetErrorColor();
                            ((DmsComboBox)ctl).Focus();
                            throw new LogicException("E0028", controlName);
                        }
                    }

                    //桁数チェック
                    if (StringUtility.GetByteCount(value) > Constants.ONE_KILO_BYTE)
                    {
                        ((DmsComboBox)ctl).SetErrorColor();
                        ((DmsComboBox)ctl).Focus();
                        throw new LogicException("E0004", controlName, Constants.ONE_KILO_BYTE.ToString(), StringUtility.GetByteCount(value).ToString());
                    }
                }
            }
            /*採番属性*/
            else if (_zokuseiType.Equals(DmsZokuseiType.Saiban))
            {
                // Only the combo form of a rule that has no number yet is checked: a Required rule
                // combo needs a non-blank SelectedValue, else E0002.
                if (ctl as DmsComboBox != null)
                {
                    ((DmsComboBox)ctl).ResetErrorColor();
                    //必須入力チェック
                    if (this.Required)
                    {
                        value = ((DmsComboBox)ctl).SelectedValue.ToString();
                        if (string.IsNullOrWhiteSpace(value))
                        {
                            ((DmsComboBox)ctl).SetErrorColor();
                            ((DmsComboBox)ctl).Focus();
                            throw new LogicException("E0002", controlName);
                        }
                    }
                }
            }
            /*改訂番数属性LDMSCTR-1646 [DMS][A8no520][UNDER009]作図２画面_属性値入力 改訂番数属性の表示*/
            else if (_zokuseiType.Equals(DmsZokuseiType.KaiteiNo))
            {
                string defaultValue = string.Empty;

                ((DmsNumber)ctl).ResetErrorColor();
                // As with Number, a blank normalised value with non-blank raw text gives E0024,
                // and a value blank both ways fails only when Required.
                bool isNotBlank = !string.IsNullOrWhiteSpace(value);
                defaultValue = ctl.Text;
                if (!isNotBlank)
                {
                    {
                        if (string.IsNullOrWhiteSpace(defaultValue))
                        {
                            //必須入力チェック
                            if (this.Required)
                            {
                                ((DmsNumber)ctl).SetErrorColor();
                                ((DmsNumber)ctl).Focus();
                                throw new LogicException("E0001", controlName);
                            }
                        }
                        else
                        {
                            ((DmsNumber)ctl).SetErrorColor();
                            ((DmsNumber)ctl).Focus();
                            throw new LogicException("E0024", controlName);
                        }
                    }
                }
                else
                {
                    //数字以外
                    if (!NumberUtility.IsIntParse(value))
                    {
                        ((DmsNumber)ctl).SetErrorColor();
                        ((DmsNumber)ctl).Focus();
                        throw new LogicException("E0006", controlName, value);
                    }
                    // int.Parse runs only after NumberUtility.IsIntParse has accepted the value;
                    // anything it rejects is reported as E0006 above.
                    int v = int.Parse(value);

                    int minVal =0;
                    int maxVal = 999999999;
                    // Revision numbers must lie between 0 and 999999999, so a value such as -3
                    // gives E0007 with both bounds and the value.
                    if (v < minVal || v > maxVal)
                    {
                        ((DmsNumber)ctl).SetErrorColor();
                        ((DmsNumber)ctl).Focus();
                        throw new LogicException("E0007", controlName, minVal.ToString(), maxVal.ToString(), v.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// リンクラベルのリンクを開く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                //リンクラベルに記述されているリンクを起動する
                String linkStr = ((LinkLabel)sender).Text;
                // The label text is passed to Process.Start unchanged.
                Process.Start(linkStr);
            }
            catch (Exception)
            {
                // Any exception from starting the link is caught here and shown as E0042 with the
                // link label text instead of being passed on to the caller.
                DMSMessageBox.ShowMessage(new LogicException("E0042", DmsLanguage.GetText(LabelId.link)));
                return;
            }
        }
    }
}
