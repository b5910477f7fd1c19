/*
 * Describes one configurable item and turns it into FarPoint Spread cell behaviour. getType parses
 * the string INPUT_TYPE into DmsZokuseiType, and that one value drives every switch below.
 * createZokuseiCellType builds display cells, inputZokuseiCellType builds editing cells with
 * limits and pick lists, and GetInitValue normalises INIT into a starting value. BindColumnName
 * and ColumnHeaderName give a grid column's data name and header text. The same object also
 * carries per-user column layout and sort settings, and it is marked Serializable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DrawingManagementCommon.Const;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using SpreadCellType = FarPoint.Win.Spread.CellType;

namespace DrawingManagementCommon.Zokusei
{
    [Serializable()]
    public class ZokuseiKomoku
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public ZokuseiKomoku()
        {
            // Flags default to "0" and texts to "", and INPUT_TYPE "0" parses to the enum member
            // with value 0. IMAGE_PATH stays null. ZOKUSEI_SELECT_VALUE and ZOKUSEI_SELECT_CNT
            // start null, and every reader of the pick list below checks for null first.
            this.ZOKUSEI_GROUP_ID = "";
            this.ZOKUSEI_GROUP_NAME = "";
            this.COMMON_FLG = "0";
            this.ZOKUSEI_KOMOKU_ID = "";
            this.ZOKUSEI_KOMOKU_NAME = "";
            this.INPUT_TYPE = "0";
            this.INPUT_FORM = "";
            this.LENGTH = 0;
            this.LENGTH_INT = 0;
            this.LENGTH_DEC = 0;
            this.IME_MODE = "";
            this.INPUT_DISABLED_FLG = "0";
            this.MUST_INPUT_FLG = "0";
            this.SELECT_ONLY_FLG = "0";
            this.INIT = "";
            this.ZOKUSEI_SELECT_VALUE = null;
            this.ZOKUSEI_SELECT_CNT = null;

            this.USER_ID = "";
            this.KEY_ID = "";
            this.COLUMN_NO = 0;
            this.WIDTH = 0;
            this.RECORD_SORT_NO = 0;
            this.ASC_DESC = "";

            this.SYSTEM_FIX_FLG = "0";

            this.SAIBAN_DISP_FLG = "0";
        }

        /// <summary>
        /// プロパティ群
        /// </summary>
        #region

        /// <summary>
        /// グループID
        /// </summary>
        public string ZOKUSEI_GROUP_ID { get; set; }

        /// <summary>
        /// 属性グループ名
        /// </summary>
        public string ZOKUSEI_GROUP_NAME { get; set; }

        /// <summary>
        /// 属性共通
        /// </summary>
        public string COMMON_FLG { get; set; }

        /// <summary>
        /// 属性項目ID
        /// </summary>
        public string ZOKUSEI_KOMOKU_ID { get; set; }

        /// <summary>
        /// 属性項目名
        /// </summary>
        public string ZOKUSEI_KOMOKU_NAME { get; set; }

        /// <summary>
        /// 入力タイプ
        /// </summary>
        /// <remarks>
        /// 0=文字列,1=日付,2=数値,3=チェックボックス,4=プルダウン,5=リンク,6=ボタン,
        /// 7=画像,8=採番,9=改訂番号,100=グループ番号,101=フォルダ番号,102=図番,103=単位図番（設備号機版）
        /// </remarks>
        public string INPUT_TYPE { get; set; }

        /// <summary>
        /// 入力内容
        /// </summary>
        public string INPUT_FORM { get; set; }

        /// <summary>
        /// 長さ
        /// </summary>
        public int LENGTH { get; set; }

        /// <summary>
        /// 整数桁
        /// </summary>
        public int LENGTH_INT { get; set; }

        /// <summary>
        /// 小数桁
        /// </summary>
        public int LENGTH_DEC { get; set; }

        /// <summary>
        /// IMEモード
        /// </summary>
        public string IME_MODE { get; set; }

        /// <summary>
        /// 入力禁止フラグ
        /// </summary>
        public string INPUT_DISABLED_FLG { get; set; }

        /// <summary>
        /// 必須フラグ
        /// </summary>
        public string MUST_INPUT_FLG { get; set; }

        /// <summary>
        /// プルダウン選択のみフラグ
        /// </summary>
        public string SELECT_ONLY_FLG { get; set; }

        /// <summary>
        /// 初期表示値
        /// </summary>
        public string INIT { get; set; }

        /// <summary>
        /// 指定画像パス
        /// </summary>
        public string IMAGE_PATH { get; set; }

        /// <summary>
        /// システム固定フラグ
        /// </summary>
        public string SYSTEM_FIX_FLG { get; set; }

        /// <summary>
        /// 採番フラグ
        /// </summary>
        public string SAIBAN_DISP_FLG { get; set; }

        /// <summary>
        /// プルダウン表示値
        /// </summary>
        public List<KeyValuePair<string, string>> ZOKUSEI_SELECT_VALUE { get; set; }

        /// <summary>
        /// プルダウン最大表示数
        /// </summary>
        public string ZOKUSEI_SELECT_CNT { get; set; }

        /// <summary>
        /// 利用者ID
        /// </summary>
        public string USER_ID { get; set; }

        /// <summary>
        /// グリッド幅ID
        /// </summary>
        public string KEY_ID { get; set; }

        /// <summary>
        /// カラム番号
        /// </summary>
        public int COLUMN_NO { get; set; }

        /// <summary>
        /// カラム幅
        /// </summary>
        public int WIDTH { get; set; }

        /// <summary>
        /// ソート番号
        /// </summary>
        public int RECORD_SORT_NO { get; set; }

        /// <summary>
        /// ソート方向
        /// </summary>
        public string ASC_DESC { get; set; }
        #endregion

        /// <summary>
        /// 入力方法を取得するメソッド
        /// </summary>
        /// <returns>入力方法</returns>
        public DmsZokuseiType getType()
        {
            DmsZokuseiType tp;
            // TryParse accepts a member name or any integer string, and an integer with no named
            // member still parses and then falls to the default branches. On failure, such as null
            // or "abc", tp becomes default(DmsZokuseiType), numeric 0, because the return value is
            // ignored.
            Enum.TryParse<DmsZokuseiType>(this.INPUT_TYPE, out tp);
            return tp;
        }

        /// <summary>
        /// VOの中身からData用のcolumn nameを取得します。
        /// </summary>
        /// <returns>columnName</returns>
        public string BindColumnName()
        {
            // Joins group ID and item ID with no separator, e.g. "G1" and "K2" give "G1K2". A
            // blank or whitespace-only part is skipped, and both blank gives "".
            string bindID = "";
            if (!string.IsNullOrWhiteSpace(this.ZOKUSEI_GROUP_ID))
            {
                bindID = this.ZOKUSEI_GROUP_ID;
            }
            if (!string.IsNullOrWhiteSpace(this.ZOKUSEI_KOMOKU_ID))
            {
                bindID += this.ZOKUSEI_KOMOKU_ID;
            }

            return bindID;
        }

        /// <summary>
        /// VOの中身からcolumn headerの表示名を返すメソッドです。
        /// </summary>
        /// <returns>カラムヘッダー名</returns>
        public string ColumnHeaderName()
        {
            // Falls back to a single space, not an empty string, when the item name is blank.
            string colName = " ";
            if (!string.IsNullOrWhiteSpace(this.ZOKUSEI_KOMOKU_NAME))
            {
                colName = this.ZOKUSEI_KOMOKU_NAME;
            }
            return colName;
        }
        /// <summary>
        /// VOコンバート後のクラスの中身から属性ごとの入力方法タイプを作るメソッド
        /// </summary>
        /// <returns>属性ごとの入力クラス type</returns>
        public ICellType createZokuseiCellType()
        {
            //type "0"文字列
            //type "1"日付
            //type "2"数値
            //type "3"チェックボックス
            //type "4"プルダウン
            //type "5"リンク
            //type "6"ボタン
            //type "7"画像(ボタン型)

            switch (this.getType())
            {
                // A custom format is set only when INPUT_FORM is given; otherwise the display cell
                // keeps the library's default date format.
                case DmsZokuseiType.Date:
                    DateTimeCellType dateCell = new DateTimeCellType();

                    if (!string.IsNullOrWhiteSpace(this.INPUT_FORM))
                    {
                        dateCell.DateTimeFormat = DateTimeFormat.UserDefined;
                        dateCell.UserDefinedFormat = this.INPUT_FORM;
                    }
                    return dateCell;
                case DmsZokuseiType.Number:
                    CurrencyCellType numCell = new CurrencyCellType();
                    numCell.ShowCurrencySymbol = false;
                    numCell.Separator = ",";
                    // Thousands separators start hidden and are switched on below only when
                    // INPUT_FORM contains a comma.
                    numCell.ShowSeparator = false;
                    // Zero or negative LENGTH_DEC both give 0 decimal places.
                    if (this.LENGTH_DEC > 0)
                    {
                        numCell.DecimalPlaces = this.LENGTH_DEC;
                    }
                    else
                    {
                        numCell.DecimalPlaces = 0;
                    }
                    if (!string.IsNullOrWhiteSpace(this.INPUT_FORM))
                    {
                        if (INPUT_FORM.IndexOf(numCell.Separator) >= 0) numCell.ShowSeparator = true;

                        string form = this.INPUT_FORM;
                        string regExp = "";
                        // INPUT_FORM is read only for the text around the first required 0, and
                        // the zeros after the dot do not change DecimalPlaces, which comes only
                        // from LENGTH_DEC. With "#," the prefix is greedy and must be followed by
                        // "#," or "#,##": for "$#,##0.00", pre is "$" and pst is "". Without it
                        // the prefix is lazy: for "0.0kg", pre is "" and pst is "kg".
                        if (form.Contains("#,"))
                        {
                            regExp = @"^(?<pre>.*|)(?<aaa>#,|#,##)(?<zero>0)(?<dot>\.|)(?<digits>0*|)(?<pst>.*)$";
                        }
                        else
                        {
                            regExp = @"^(?<pre>.*?|)(?<zero>0)(?<dot>\.|)(?<digits>0*|)(?<pst>.*)$";
                        }
                        MatchCollection mc = Regex.Matches(form, regExp);
                        // A form with no 0 matches neither pattern and leaves the symbol hidden.
                        if (mc.Count > 0)
                        {
                            string pre = mc[0].Groups["pre"].Value;
                            string pst = mc[0].Groups["pst"].Value;
                            // A prefix wins over a suffix, so only one is shown. A prefix goes
                            // before positive numbers, and negatives are shown in brackets. A
                            // suffix is placed after the number for both signs.
                            if (pre.Length > 0)
                            {
                                numCell.CurrencySymbol = pre;
                                numCell.NegativeFormat = CurrencyNegativeFormat.Bracket;
                                numCell.PositiveFormat = CurrencyPositiveFormat.Prefix;
                                numCell.ShowCurrencySymbol = true;
                            }
                            else if (pst.Length > 0)
                            {
                                numCell.CurrencySymbol = pst;
                                numCell.NegativeFormat = CurrencyNegativeFormat.Suffix;
                                numCell.PositiveFormat = CurrencyPositiveFormat.Suffix;
                                numCell.ShowCurrencySymbol = true;
                            }
                        }
                    }
                    return numCell;
                case DmsZokuseiType.Link:
                    HyperLinkCellType linkCell = new HyperLinkCellType();
                    return linkCell;
                case DmsZokuseiType.Button:
                    ButtonCellType btnCell = new ButtonCellType();
                    return btnCell;
                // Image items are checkboxes whose two states show pictures. IMAGE_PATH is
                // compared exactly, and any other value, including null, keeps the default
                // checkbox images. Both known keys share the same false picture.
                case DmsZokuseiType.Image:
                    CheckBoxCellType cbCell = new CheckBoxCellType();
                    if (this.IMAGE_PATH == "checkout")
                    {
                        // 画像のパス
                        cbCell.Picture[CheckBoxPictureIndex.False] = Properties.Resources.non_checkout;
                        cbCell.Picture[CheckBoxPictureIndex.True] = Properties.Resources.checkout;
                    }
                    if (this.IMAGE_PATH == "file")
                    {
                        // 画像のパス
                        cbCell.Picture[CheckBoxPictureIndex.False] = Properties.Resources.non_checkout;
                        cbCell.Picture[CheckBoxPictureIndex.True] = Properties.Resources.file;
                    }
                    return cbCell;
                case DmsZokuseiType.CheckBox:
                    CheckBoxCellType boxCell = new CheckBoxCellType();
                    boxCell.ThreeState = false;
                    return boxCell;
                // Revision numbers get a general cell rather than a text cell.
                case DmsZokuseiType.KaiteiNo:
                    GeneralCellType kaiteiCell = new GeneralCellType();
                    return kaiteiCell;
                // Every other type, including ComboBox and Saiban, is shown as plain text limited
                // to Constants.ONE_KILO_BYTE characters.
                default:
                    TextCellType textCell = new TextCellType();
                    textCell.MaxLength = Constants.ONE_KILO_BYTE;
                    return textCell;
            }
        }

        /// <summary>
        /// 	VOをContextMenu表の属性のセルタイプに変更するメソッド
        /// </summary>
        /// <returns>属性ごとの入力クラス type</returns>
        public ICellType inputZokuseiCellType()
        {
            switch (this.getType())
            {
                // The editing cell has a drop-down month calendar. Its fallback format
                // "yyyy/MM/dd" is the same one GetInitValue uses to check initial dates.
                case DmsZokuseiType.Date:
                    DateTimeCellType dateCell = new DateTimeCellType();
                    dateCell.SubEditor = new FarPoint.Win.Spread.CellType.SpreadDropDownMonthCalendar();
                    dateCell.DropDownButton = true;
                    dateCell.DateTimeFormat = DateTimeFormat.UserDefined;
                    if (!string.IsNullOrWhiteSpace(this.INPUT_FORM))
                    {
                        dateCell.UserDefinedFormat = this.INPUT_FORM;
                    }
                    else
                    {
                        dateCell.UserDefinedFormat = "yyyy/MM/dd";
                    }
                    return dateCell;
                case DmsZokuseiType.Number:
                    CurrencyCellType numCell = new CurrencyCellType();
                    numCell.DecimalPlaces = this.LENGTH_DEC > 0 ? this.LENGTH_DEC : 0;
                    numCell.ShowCurrencySymbol = false;
                    string maxValue;
                    // The largest value is built from the digit counts: LENGTH_INT 3 and
                    // LENGTH_DEC 2 give "999.99", and LENGTH_INT 4 with LENGTH_DEC 0 gives "9999".
                    // The minimum is its negative. LENGTH_INT must be at least 1, because new
                    // String with a negative count throws ArgumentOutOfRangeException. The digits
                    // must also fit in decimal, or Parse throws OverflowException.
                    if (this.LENGTH_DEC > 0)
                    {
                        maxValue = "9" + new String('9', (LENGTH_INT - 1)) + ".9" + new String('9', (LENGTH_DEC - 1));
                    }
                    else
                    {
                        maxValue = "9" + new String('9', (LENGTH_INT - 1));
                    }
                    numCell.MaximumValue = decimal.Parse(maxValue);
                    numCell.MinimumValue = decimal.Parse("-" + maxValue);
                    numCell.EnableSubEditor = false;

                    return numCell;
                case DmsZokuseiType.CheckBox:
                    CheckBoxCellType checkboxCell = new CheckBoxCellType();
                    return checkboxCell;
                case DmsZokuseiType.ComboBox:
                    ComboBoxCellType comboCell = new ComboBoxCellType();
                    // Splits each pair into parallel arrays at the same index: keys go to
                    // ItemData, and values go to Items, the texts shown in the list.
                    if (this.ZOKUSEI_SELECT_VALUE != null)
                    {
                        string[] itemDatas = new string[this.ZOKUSEI_SELECT_VALUE.Count];
                        string[] items = new string[this.ZOKUSEI_SELECT_VALUE.Count];

                        for (int i = 0; i < this.ZOKUSEI_SELECT_VALUE.Count; i++)
                        {

                            KeyValuePair<string, string> data = this.ZOKUSEI_SELECT_VALUE[i];
                            itemDatas[i] = data.Key;
                            items[i] = data.Value;
                        }
                        comboCell.ItemData = itemDatas;
                        comboCell.Items = items;
                    }

                    // Only the exact string "0" makes the combo editable for free text. Any other
                    // value, including null, keeps it list-only and makes the cell value the
                    // selected key from ItemData rather than the shown text. GetInitValue treats
                    // only "1" as list-only.
                    if (this.SELECT_ONLY_FLG == "0")
                    {
                        // プルダウンのみ選択のチェックがないとき
                        comboCell.Editable = true;
                    }
                    else
                    {
                        //プルダウンのみ選択のチェックがあるとき
                        comboCell.EditorValue = EditorValue.ItemData;
                    }

                    comboCell.MaxLength = Constants.ONE_KILO_BYTE;
                    return comboCell;
                case DmsZokuseiType.Button:
                    ButtonCellType btnCell = new ButtonCellType();
                    return btnCell;

                // Numbering items get the same key/value list as ComboBox, but no Editable,
                // EditorValue or MaxLength settings.
                case DmsZokuseiType.Saiban:
                    ComboBoxCellType saibanCell = new ComboBoxCellType();
                    if (this.ZOKUSEI_SELECT_VALUE != null)
                    {
                        string[] itemDatas = new string[this.ZOKUSEI_SELECT_VALUE.Count];
                        string[] items = new string[this.ZOKUSEI_SELECT_VALUE.Count];

                        for (int i = 0; i < this.ZOKUSEI_SELECT_VALUE.Count; i++)
                        {

                            KeyValuePair<string, string> data = this.ZOKUSEI_SELECT_VALUE[i];
                            itemDatas[i] = data.Key;
                            items[i] = data.Value;
                        }
                        saibanCell.ItemData = itemDatas;
                        saibanCell.Items = items;
                    }
                    return saibanCell;
                default:
                    // LENGTH applies only to TextBox items; any other type reaching this branch,
                    // such as KaiteiNo or Link, gets the Constants.ONE_KILO_BYTE limit.
                    TextCellType textCell = new TextCellType();
                    // 文字列の入力制限をかけた際、
                    // 全半角マルチバイト文字を半角数字とみなされてしまう不具合が発生し、
                    // maxlength属性の値を、強制的に大きい値(Constants.ONE_KILO_BYTE)とすることより解消とする。
                    // 画面の仕様上は表示桁数ぶんの制限をかけるが、
                    // 表示から抜けてしまう場合に半角数字のみ制限がかかっては困ると考えて。
                    textCell.MaxLength = (this.getType() == DmsZokuseiType.TextBox) ? this.LENGTH : Constants.ONE_KILO_BYTE;
                    return textCell;
            }
        }

        /// <summary>
        /// ValueVOの初期表示値を取得するメソッド
        /// </summary>
        /// <returns></returns>
        public string GetInitValue()
        {
            // A blank INIT short-circuits: numbering items take the first pick-list display value,
            // revision numbers take "0", and all others get "". A null or empty numbering list
            // also gives "".
            string initValue = this.INIT;
            bool existsValue = false;

            if (string.IsNullOrWhiteSpace(initValue))
            {
                if (this.getType() == DmsZokuseiType.Saiban)
                {
                    if (this.ZOKUSEI_SELECT_VALUE != null && this.ZOKUSEI_SELECT_VALUE.Count > 0)
                    {
                        initValue = ZOKUSEI_SELECT_VALUE.First().Value;
                        return initValue;
                    }
                }

                if (this.getType() == DmsZokuseiType.KaiteiNo)
                {
                    return "0";
                }

                return "";
            }

            switch (this.getType())
            {
                // Date text that does not parse exactly with INPUT_FORM, or with "yyyy/MM/dd" when
                // that is blank, is cleared to "".
                case DmsZokuseiType.Date:
                    string checkDate = string.IsNullOrWhiteSpace(this.INPUT_FORM) ? "yyyy/MM/dd" : this.INPUT_FORM;

                    if (!Velmeren.Common.Utility.DateTimeUtility.IsParseExact(initValue, checkDate))
                    {
                        initValue = "";
                    }
                    break;
                case DmsZokuseiType.CheckBox:
                    // Anything other than exactly "1" becomes "0", e.g. "true" or " 1" both give
                    // "0".
                    initValue = "1".Equals(initValue) ? "1" : "0";
                    break;
                case DmsZokuseiType.ComboBox:
                    // INIT is compared exactly against the pick-list display values, not the keys.
                    // A value not in the list is kept unless SELECT_ONLY_FLG is exactly "1".
                    if (this.ZOKUSEI_SELECT_VALUE != null)
                    {
                        existsValue = this.ZOKUSEI_SELECT_VALUE.Where(r => this.INIT == r.Value).Count() > 0;
                    }
                    if (!existsValue && "1".Equals(this.SELECT_ONLY_FLG))
                    {
                        initValue = "";
                    }
                    break;

                case DmsZokuseiType.Saiban:
                    // A numbering INIT not found among the display values is replaced with the
                    // first list value; with a null or empty list the result is "".
                    if (this.ZOKUSEI_SELECT_VALUE != null)
                    {
                        existsValue = this.ZOKUSEI_SELECT_VALUE.Where(r => this.INIT == r.Value).Count() > 0;
                    }
                    if (!existsValue)
                    {
                        initValue = "";
                    }
                    if (string.IsNullOrWhiteSpace(initValue))
                    {
                        if (this.ZOKUSEI_SELECT_VALUE != null && this.ZOKUSEI_SELECT_VALUE.Count > 0)
                        {
                            initValue = ZOKUSEI_SELECT_VALUE.First().Value;
                        }
                    }
                    break;
                case DmsZokuseiType.KaiteiNo:
                    if (string.IsNullOrWhiteSpace(initValue))
                    {
                        initValue = "0";
                    }
                    break;

                // Number, Link and the remaining types return INIT as it stands, with no trimming
                // or format check.
                case DmsZokuseiType.Number:
                    break;
                case DmsZokuseiType.Link:
                    break;

                default:
                    break;
            }
            return initValue;
        }

    }

    /// <summary>
    /// プルダウン表示値の取得値
    /// </summary>
    internal class SelectValues
    {
        /// <summary>
        /// Both properties are private, so only code inside SelectValues can read or set them;
        /// ZOKUSEI_SELECT_VALUE holds its pairs as KeyValuePair instead.
        /// </summary>
        private string KEY { get; set; }
        private string VALUE { get; set; }
    }
}
