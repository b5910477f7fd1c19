// Stand-in for the FarPoint Spread grid's cell types (a commercial control no registry serves): only
// the settings the library gives them, and the formatting of a cell's value by those settings.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win
{
    public enum CheckBoxPictureIndex { False, True, Indeterminate }

    /// <summary>The images a check box cell shows for each state.</summary>
    public class CheckBoxPicture
    {
        /// <summary>
        /// The images are only stored, and nothing in this stub draws them, whereas Spread paints
        /// them in check box cells.
        /// </summary>
        private readonly Image[] images = new Image[3];

        public Image this[CheckBoxPictureIndex index]
        {
            get { return images[(int)index]; }
            set { images[(int)index] = value; }
        }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>A column's cell type: how a value is shown as text.</summary>
    public interface ICellType
    {
        string Format(object value);
    }

    public class GeneralCellType : ICellType
    {
        public virtual string Format(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class TextCellType : GeneralCellType
    {
        public int MaxLength { get; set; } = 255;

        public override string Format(object value)
        {
            string text = base.Format(value);
            return text.Length > MaxLength ? text.Substring(0, MaxLength) : text;
        }
    }

    public class HyperLinkCellType : GeneralCellType { }

    public class ButtonCellType : GeneralCellType { }

    public enum DateTimeFormat { ShortDate, LongDate, ShortDateWithTime, TimeOnly, UserDefined }

    /// <summary>The drop-down calendar a date cell edits with.</summary>
    public class SpreadDropDownMonthCalendar : MonthCalendar { }

    public class DateTimeCellType : GeneralCellType
    {
        public DateTimeFormat DateTimeFormat { get; set; } = DateTimeFormat.ShortDate;
        public string UserDefinedFormat { get; set; } = "";
        /// <summary>
        /// SubEditor and DropDownButton are only stored here, so no drop-down calendar ever opens,
        /// unlike Spread, which shows the button and the sub-editor.
        /// </summary>
        public Control SubEditor { get; set; }
        public bool DropDownButton { get; set; }

        public override string Format(object value)
        {
            DateTime date;
            if (value is DateTime) date = (DateTime)value;
            else if (value == null || value == DBNull.Value || !DateTime.TryParse(value.ToString(), out date)) return base.Format(value);
            switch (DateTimeFormat)
            {
                case DateTimeFormat.UserDefined: return date.ToString(UserDefinedFormat, CultureInfo.InvariantCulture);
                case DateTimeFormat.LongDate: return date.ToLongDateString();
                case DateTimeFormat.ShortDateWithTime: return date.ToShortDateString() + " " + date.ToShortTimeString();
                case DateTimeFormat.TimeOnly: return date.ToLongTimeString();
                default: return date.ToShortDateString();
            }
        }
    }

    public enum CurrencyNegativeFormat { Bracket, Prefix, Suffix }

    public enum CurrencyPositiveFormat { Prefix, Suffix }

    public class CurrencyCellType : GeneralCellType
    {
        public bool ShowCurrencySymbol { get; set; } = true;
        public string CurrencySymbol { get; set; } = NumberFormatInfo.CurrentInfo.CurrencySymbol;
        public string Separator { get; set; } = ",";
        public bool ShowSeparator { get; set; }
        public int DecimalPlaces { get; set; } = 2;
        public decimal MaximumValue { get; set; } = 99999999999999m;
        public decimal MinimumValue { get; set; } = -99999999999999m;
        public bool EnableSubEditor { get; set; } = true;
        public CurrencyNegativeFormat NegativeFormat { get; set; } = CurrencyNegativeFormat.Prefix;
        public CurrencyPositiveFormat PositiveFormat { get; set; } = CurrencyPositiveFormat.Prefix;

        public override string Format(object value)
        {
            decimal number;
            if (value == null || value == DBNull.Value || !decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return base.Format(value);
            var info = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            info.NumberGroupSeparator = ShowSeparator ? Separator : "";
            string digits = Math.Abs(number).ToString("N" + DecimalPlaces, info);
            if (!ShowCurrencySymbol) return (number < 0 ? "-" : "") + digits;
            if (number < 0)
            {
                switch (NegativeFormat)
                {
                    case CurrencyNegativeFormat.Bracket: return "(" + CurrencySymbol + digits + ")";
                    case CurrencyNegativeFormat.Suffix: return "-" + digits + CurrencySymbol;
                    default: return "-" + CurrencySymbol + digits;
                }
            }
            return PositiveFormat == CurrencyPositiveFormat.Suffix ? digits + CurrencySymbol : CurrencySymbol + digits;
        }
    }

    public class CheckBoxCellType : GeneralCellType
    {
        public bool ThreeState { get; set; }
        public CheckBoxPicture Picture { get; } = new CheckBoxPicture();

        public override string Format(object value)
        {
            string text = base.Format(value);
            return text == "1" || text.Equals("True", StringComparison.OrdinalIgnoreCase) ? "True" : "False";
        }
    }

    public enum EditorValue { String, Index, ItemData }

    public class ComboBoxCellType : GeneralCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; } = new string[0];
        /// <summary>
        /// Editable has no effect in this stub, which edits every cell in a plain text box, where
        /// Spread shows a drop-down list of Items.
        /// </summary>
        public bool Editable { get; set; }
        public EditorValue EditorValue { get; set; } = EditorValue.String;
        public int MaxLength { get; set; } = 255;

        /// <summary>A value held as item data or index is shown as its item's text.</summary>
        public override string Format(object value)
        {
            string text = base.Format(value);
            int i = -1;
            if (EditorValue == EditorValue.ItemData) i = Array.IndexOf(ItemData, text);
            else if (EditorValue == EditorValue.Index && !int.TryParse(text, out i)) i = -1;
            return i >= 0 && i < Items.Length ? Items[i] : text;
        }
    }
}
