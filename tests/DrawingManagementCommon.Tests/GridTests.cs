/*
 * Drives the attribute grid through its protected mouse and key handlers. It also checks the
 * attribute item rules that pick each column's cell type, binding name and initial value. Columns
 * come from ZokuseiKomoku items built by Item, each bound to the data-table column named by group
 * and item id, such as G1K2. Sorting reorders only the view, and the Get...Row and Get...Col
 * methods map between view and data positions. The grid test's steps build on each other: the
 * header height from SetHeaderHeightFit and the row SelectRow scrolled to decide where a later
 * Press lands.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

/// <summary>The attribute grid and the attribute item rules behind its columns.</summary>
public class GridTests
{
    /// <summary>The grid with mouse and keys as a user gives them.</summary>
    class Grid : DmsSpread
    {
        /// <summary>
        /// Press sends a single left click at client coordinates; Wheel sends one notch at (50,
        /// 50), delta -120 being one step downward.
        /// </summary>
        public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        public void Key(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        public void Wheel() { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 50, 50, -120)); }
    }

    static ZokuseiKomoku Item(string id, string name, string type, int width, string form = "", int dec = 0)
    {
        // Every item is in group G1, so its bound column is G1 followed by the id.
        return new ZokuseiKomoku { ZOKUSEI_GROUP_ID = "G1", ZOKUSEI_KOMOKU_ID = id, ZOKUSEI_KOMOKU_NAME = name, INPUT_TYPE = type, WIDTH = width, INPUT_FORM = form, LENGTH_DEC = dec };
    }

    [Fact]
    public void Job26_AttributeGrid()
    {
        var table = new DataTable();
        foreach (var c in new[] { "G1K1", "G1K2", "G1K3", "RECORD_ID" }) table.Columns.Add(c);
        table.Rows.Add("Pump", "120.5", "2026/01/05", "R0001");
        table.Rows.Add("Valve", "7", "2025/11/30", "R0002");
        table.Rows.Add("Gear", "1234", "2026/06/01", "R0003");

        var grid = new Grid { UseWhenHeaderClickSortRow = true, AutoAddRow = true, Size = new Size(400, 200) };
        var next = new TextBox();
        grid.BeginInit();
        grid.EndInit();
        // 数量 uses type 3 with format "#,##0.0" and one decimal, which gives a currency cell; 1234
        // shows as "1,234.0".
        grid.addZokuseiColumn(new List<ZokuseiKomoku> { Item("K1", "図番", "1", 80), Item("K2", "数量", "3", 60, "#,##0.0", 1), Item("K3", "登録日", "2", 90, "yyyy/MM/dd") });
        // RECORD_ID becomes the fourth, hidden column, giving four columns over three data rows.
        grid.addHiddenColumn(3, "RECORD_ID");
        grid.DataSource = table;
        using (var form = new Form { Size = new Size(500, 300) })
        {
            form.Controls.Add(grid);
            next.Top = 220;
            form.Controls.Add(next);
            form.Show();
            var sheet = grid.ActiveSheet;
            Assert.Equal(4, sheet.ColumnCount);
            Assert.Equal(3, sheet.RowCount);
            Assert.Equal("数量", sheet.ColumnHeader.Cells[0, 1].Text);
            Assert.IsType<CurrencyCellType>(sheet.Columns[1].CellType);
            Assert.Equal("1,234.0", sheet.Cells[2, 1].Text);
            Assert.False(sheet.Columns[3].Visible);

            // SelectRow matches every given column value, here RECORD_ID R0002 and 図番 Valve, and
            // activates that row, index 1.
            grid.SelectRow(new Dictionary<int, string> { { 3, "R0002" }, { 0, "Valve" } });
            Assert.Equal(1, sheet.ActiveRowIndex);

            // Header clicks on 数量 (x from 120 to 180): ascending, then descending.
            grid.Press(150, 5);
            // The sort compares numbers: ascending gives 7, 120.5, 1234, where text order would
            // give 120.5, 1234, 7.
            Assert.Equal(new[] { "7", "120.5", "1234" }, new[] { sheet.Cells[0, 1].Value, sheet.Cells[1, 1].Value, sheet.Cells[2, 1].Value });
            Assert.Equal(SortIndicator.Ascending, sheet.Columns[1].SortIndicator);
            grid.Press(150, 5);
            Assert.Equal("1234", sheet.Cells[0, 1].Value);
            Assert.Equal(SortIndicator.Descending, sheet.Columns[1].SortIndicator);
            // After the descending sort, view row 0 is data row 2 (Gear, 1234) and data row 1
            // (Valve, 7) is last, at view row 2; the DataTable keeps its order.
            Assert.Equal(2, grid.GetDataRowFromViewRow(0));
            Assert.Equal(2, grid.GetViewRowFromDataRow(1));
            Assert.Equal(3, grid.GetDataColFromViewCol(3));
            Assert.Equal("Pump", table.Rows[0]["G1K1"]);
            // Sorting by 図番 ascending puts Gear first and clears the indicator on 数量.
            grid.SetSortColumn(0, true);
            Assert.Equal("Gear", sheet.Cells[0, 0].Value);
            Assert.Equal(SortIndicator.None, sheet.Columns[1].SortIndicator);

            sheet.Cells[1, 1].BackColor = DmsConstColor.ERROR_BACK_COLOR;
            sheet.Cells[1, 2].BackColor = Color.Yellow;
            // Without arguments ResetErrorColor changes only cells in the error colour, leaving
            // the yellow cell alone; with row 1 and false it gives row 1 the alternating-row
            // colour.
            grid.ResetErrorColor();
            Assert.Equal(DmsConstColor.SPREAD_INPUT_BACK_COLOR, sheet.Cells[1, 1].BackColor);
            Assert.Equal(Color.Yellow, sheet.Cells[1, 2].BackColor);
            grid.ResetErrorColor(1, false);
            Assert.Equal(DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR, sheet.Cells[1, 0].BackColor);

            grid.SetHeaderHeightFit();
            // One header line is 20 high; the longer heading in the 60-wide 数量 column makes
            // SetHeaderHeightFit grow it to 40.
            Assert.Equal(20, sheet.ColumnHeader.Rows[0].Height);
            sheet.ColumnHeader.Cells[0, 1].Value = "数量（出荷単位あたり）";
            grid.SetHeaderHeightFit();
            Assert.Equal(40, sheet.ColumnHeader.Rows[0].Height);

            // Entering the last row adds an empty row below it (rows 20 high under a 40 header;
            // SelectRow scrolled row 1 to the top).
            grid.Press(60, 40 + 20 + 5);
            Assert.Equal(2, sheet.ActiveRowIndex);
            Assert.Equal(4, sheet.RowCount);

            // The wheel is held back while a cell is being edited.
            int wheels = 0;
            grid.MouseWheel += (s, e) => wheels++;
            // F2 starts editing and Enter ends it; wheel events reach handlers only once editing
            // has ended.
            grid.Key(Keys.F2);
            grid.Wheel();
            Assert.Equal(0, wheels);
            grid.Key(Keys.Enter);
            grid.Wheel();
            Assert.Equal(1, wheels);

            // Tab in the grid moves to the next cell; only forward at the last cell, or backward
            // at the first, it leaves the grid.
            grid.AutoAddRow = false;
            sheet.ActiveRowIndex = sheet.RowCount - 1;
            // Column 3 is hidden, so from column 1 of the last row Tab reaches column 2 as the
            // last cell, and the next Tab moves focus to the text box while column 2 stays active.
            sheet.ActiveColumnIndex = 1;
            grid.Focus();
            grid.Key(Keys.Tab);
            Assert.Equal(2, sheet.ActiveColumnIndex);
            grid.Key(Keys.Tab);
            Assert.Equal(2, sheet.ActiveColumnIndex);
            Assert.True(next.Focused);
            grid.Key(Keys.Shift | Keys.Tab);
            Assert.Equal(1, sheet.ActiveColumnIndex);
            sheet.ActiveRowIndex = 0;
            sheet.ActiveColumnIndex = 0;
            grid.Key(Keys.Tab);
            Assert.Equal(1, sheet.ActiveColumnIndex);
        }
    }

    [Fact]
    public void Job27_AttributeItemRules()
    {
        var item = new SearchJoken { ZOKUSEI_GROUP_ID = "G1", ZOKUSEI_KOMOKU_ID = "K5", INPUT_TYPE = "3" };
        // INPUT_TYPE "3" maps to Number and an unknown code to None.
        Assert.Equal(DmsZokuseiType.Number, item.getType());
        Assert.Equal(DmsZokuseiType.None, new ZokuseiKomoku { INPUT_TYPE = "x" }.getType());
        // With a group id the binding name is group plus item id, without one the item id alone;
        // an item with no name gets a one-space header.
        Assert.Equal("G1K5", item.BindColumnName());
        Assert.Equal("K5", new ZokuseiKomoku { ZOKUSEI_KOMOKU_ID = "K5" }.BindColumnName());
        Assert.Equal(" ", item.ColumnHeaderName());

        // The "¥#,##0" format turns on the symbol and separators, and negatives are shown in
        // parentheses: -5 becomes "(¥5)".
        var yen = (CurrencyCellType)Item("K", "", "3", 0, "¥#,##0").createZokuseiCellType();
        Assert.True(yen.ShowCurrencySymbol && yen.ShowSeparator);
        Assert.Equal("¥1,234", yen.Format(1234));
        Assert.Equal("(¥5)", yen.Format(-5));
        var suffix = (CurrencyCellType)Item("K", "", "3", 0, "0.00円", 2).createZokuseiCellType();
        // A trailing unit stays after the number, and two decimals pad "3.5" to "3.50円".
        Assert.Equal("3.50円", suffix.Format("3.5"));
        var date = (DateTimeCellType)Item("K", "", "2", 0, "yyyy年MM月dd日").createZokuseiCellType();
        Assert.Equal("2026年12月13日", date.Format(new DateTime(2026, 12, 13)));
        // Without INPUT_FORM a date column uses ShortDate.
        Assert.Equal(DateTimeFormat.ShortDate, ((DateTimeCellType)Item("K", "", "2", 0).createZokuseiCellType()).DateTimeFormat);
        var image = (CheckBoxCellType)new ZokuseiKomoku { INPUT_TYPE = "9", IMAGE_PATH = "checkout" }.createZokuseiCellType();
        Assert.NotNull(image.Picture[FarPoint.Win.CheckBoxPictureIndex.True]);
        Assert.IsType<HyperLinkCellType>(Item("K", "", "5", 0).createZokuseiCellType());
        // The display text cell allows 1024 characters, while inputZokuseiCellType below takes
        // LENGTH instead.
        Assert.Equal(1024, ((TextCellType)Item("K", "", "1", 0).createZokuseiCellType()).MaxLength);

        var number = (CurrencyCellType)new ZokuseiKomoku { INPUT_TYPE = "3", LENGTH_INT = 3, LENGTH_DEC = 2 }.inputZokuseiCellType();
        // LENGTH_INT 3 and LENGTH_DEC 2 bound the value at 999.99 and -999.99.
        Assert.Equal(999.99m, number.MaximumValue);
        Assert.Equal(-999.99m, number.MinimumValue);
        var choices = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("1", "鉄"), new KeyValuePair<string, string>("2", "銅") };
        var combo = (ComboBoxCellType)new ZokuseiKomoku { INPUT_TYPE = "6", ZOKUSEI_SELECT_VALUE = choices, SELECT_ONLY_FLG = "1" }.inputZokuseiCellType();
        Assert.Equal(new[] { "鉄", "銅" }, combo.Items);
        // The combo lists the values and keeps the keys as item data, so "2" formats as 銅; without
        // SELECT_ONLY_FLG it is editable.
        Assert.Equal(EditorValue.ItemData, combo.EditorValue);
        Assert.Equal("銅", combo.Format("2"));
        Assert.True(((ComboBoxCellType)new ZokuseiKomoku { INPUT_TYPE = "6" }.inputZokuseiCellType()).Editable);
        Assert.Equal(12, ((TextCellType)new ZokuseiKomoku { INPUT_TYPE = "1", LENGTH = 12 }.inputZokuseiCellType()).MaxLength);
        Assert.Equal("yyyy/MM/dd", ((DateTimeCellType)new ZokuseiKomoku { INPUT_TYPE = "2" }.inputZokuseiCellType()).UserDefinedFormat);

        // A date init value that does not parse, month 13 here, becomes empty; a valid one is
        // kept.
        Assert.Equal("", new ZokuseiKomoku { INPUT_TYPE = "2", INIT = "2026/13/01" }.GetInitValue());
        Assert.Equal("2026/12/01", new ZokuseiKomoku { INPUT_TYPE = "2", INIT = "2026/12/01" }.GetInitValue());
        // Type 4 with a non-flag init gives "0", and type 11 with none gives "0" as well.
        Assert.Equal("0", new ZokuseiKomoku { INPUT_TYPE = "4", INIT = "x" }.GetInitValue());
        // For type 6, an init value outside the choices is dropped only when SELECT_ONLY_FLG is
        // "1"; type 7 falls back to the first choice, 鉄, whether the init is unknown or missing.
        Assert.Equal("", new ZokuseiKomoku { INPUT_TYPE = "6", INIT = "金", SELECT_ONLY_FLG = "1", ZOKUSEI_SELECT_VALUE = choices }.GetInitValue());
        Assert.Equal("金", new ZokuseiKomoku { INPUT_TYPE = "6", INIT = "金", ZOKUSEI_SELECT_VALUE = choices }.GetInitValue());
        Assert.Equal("鉄", new ZokuseiKomoku { INPUT_TYPE = "7", INIT = "金", ZOKUSEI_SELECT_VALUE = choices }.GetInitValue());
        Assert.Equal("鉄", new ZokuseiKomoku { INPUT_TYPE = "7", ZOKUSEI_SELECT_VALUE = choices }.GetInitValue());
        Assert.Equal("0", new ZokuseiKomoku { INPUT_TYPE = "11" }.GetInitValue());
        Assert.Equal("", new ZokuseiKomoku { INPUT_TYPE = "1" }.GetInitValue());
    }
}
