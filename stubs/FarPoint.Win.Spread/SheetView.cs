// Stand-in for the FarPoint Spread grid's sheet model (a commercial control no registry serves):
// cells, rows and columns, binding to a DataTable, sorting the view, and the view/model/data row
// and column mapping, with only the members the library calls.
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace FarPoint.Win.Spread.Model
{
    public enum SortIndicator { None, Ascending, Descending }

    /// <summary>Maps model rows and columns to the bound DataTable's rows and columns.</summary>
    public class DefaultSheetDataModel
    {
        private readonly SheetView sheet;

        internal DefaultSheetDataModel(SheetView sheet) { this.sheet = sheet; }

        public int GetDataRowFromModelRow(int modelRow)
        {
            DataRow row = sheet.ModelRow(modelRow).DataRow;
            return row == null ? -1 : sheet.DataTable.Rows.IndexOf(row);
        }

        public int GetModelRowFromDataRow(int dataRow)
        {
            if (sheet.DataTable == null || dataRow < 0 || dataRow >= sheet.DataTable.Rows.Count) return -1;
            DataRow row = sheet.DataTable.Rows[dataRow];
            return sheet.ModelRows.FindIndex(r => r.DataRow == row);
        }

        public int GetDataColumnFromModelColumn(int modelColumn)
        {
            string field = sheet.Columns[modelColumn].DataField;
            return sheet.DataTable == null || field == null ? -1 : sheet.DataTable.Columns.IndexOf(field);
        }

        public int GetModelColumnFromDataColumn(int dataColumn)
        {
            if (sheet.DataTable == null || dataColumn < 0 || dataColumn >= sheet.DataTable.Columns.Count) return -1;
            string field = sheet.DataTable.Columns[dataColumn].ColumnName;
            return sheet.Columns.FindIndex(c => c.DataField == field);
        }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }

    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    public class Column
    {
        private readonly SheetView sheet;

        internal Column(SheetView sheet) { this.sheet = sheet; }

        public int Index { get { return sheet.Columns.FindIndex(c => c == this); } }
        public bool Visible { get; set; } = true;
        public float Width { get; set; } = 60;
        public ICellType CellType { get; set; }
        public SortIndicator SortIndicator { get; set; }
        internal string DataField { get; set; }
        public bool AllowAutoSort { get; set; }
    }

    public class Row
    {
        internal Row(int index) { Index = index; }

        public int Index { get; private set; }
        public float Height { get; set; } = 20;
    }

    /// <summary>A row of the model: bound to a data row, or holding its own values.</summary>
    internal class ModelRow
    {
        public DataRow DataRow;
        public readonly Dictionary<Column, object> Values = new Dictionary<Column, object>();
        public readonly Dictionary<Column, Color> BackColors = new Dictionary<Column, Color>();
    }

    public class Cell
    {
        private readonly SheetView sheet;
        private readonly int row;
        private readonly int column;

        internal Cell(SheetView sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        private ModelRow Model { get { return sheet.ModelRow(sheet.GetModelRowFromViewRow(row)); } }
        private Column Col { get { return sheet.Columns[column]; } }

        public object Value
        {
            get { return sheet.GetValue(Model, Col); }
            set { sheet.SetValue(Model, Col, value); }
        }

        public string Text
        {
            get { return (Col.CellType ?? new GeneralCellType()).Format(Value); }
            set { Value = value; }
        }

        public Color BackColor
        {
            get { Color c; return Model.BackColors.TryGetValue(Col, out c) ? c : Color.Empty; }
            set { Model.BackColors[Col] = value; }
        }
    }

    public class CellCollection
    {
        private readonly SheetView sheet;

        internal CellCollection(SheetView sheet) { this.sheet = sheet; }

        public Cell this[int row, int column] { get { return new Cell(sheet, row, column); } }
    }

    public class HeaderCell
    {
        internal object value;

        public object Value { get { return value; } set { this.value = value; } }
        public string Text { get { return value == null ? "" : value.ToString(); } set { this.value = value; } }
    }

    public class HeaderCellCollection
    {
        private readonly SheetView sheet;

        internal HeaderCellCollection(SheetView sheet) { this.sheet = sheet; }

        public HeaderCell this[int row, int column] { get { return Get(row, column); } }

        public HeaderCell Get(int row, int column) { return sheet.HeaderCell(sheet.Columns[column]); }
    }

    public class ColumnHeader
    {
        internal ColumnHeader(SheetView sheet)
        {
            Cells = new HeaderCellCollection(sheet);
            Rows = new List<Row> { new Row(0) };
        }

        public HeaderCellCollection Cells { get; private set; }
        public IList<Row> Rows { get; private set; }
    }

    public class StyleInfo
    {
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class RowHeader
    {
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        internal float Width = 40;
    }

    public class AlternatingRow
    {
        public Color BackColor { get; set; } = Color.Empty;
    }

    public class AlternatingRowCollection
    {
        private readonly AlternatingRow[] rows = { new AlternatingRow(), new AlternatingRow() };

        public AlternatingRow this[int index] { get { return rows[index % rows.Length]; } }
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly List<Column> columns = new List<Column>();

        public Column this[int index] { get { return columns[index]; } }
        public int Count { get { return columns.Count; } }
        internal void Insert(int index, Column column) { columns.Insert(index, column); }
        internal void Clear() { columns.Clear(); }
        internal int FindIndex(Predicate<Column> match) { return columns.FindIndex(match); }
        public IEnumerator<Column> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RowCollection : IEnumerable<Row>
    {
        private readonly SheetView sheet;
        private readonly List<Row> rows = new List<Row>();

        internal RowCollection(SheetView sheet) { this.sheet = sheet; }

        public Row this[int index] { get { Sync(); return rows[index]; } }
        public int Count { get { return sheet.RowCount; } }

        private void Sync()
        {
            while (rows.Count < sheet.RowCount) rows.Add(new Row(rows.Count));
            if (rows.Count > sheet.RowCount) rows.RemoveRange(sheet.RowCount, rows.Count - sheet.RowCount);
        }

        public IEnumerator<Row> GetEnumerator() { Sync(); return rows.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SheetModels
    {
        internal SheetModels(SheetView sheet) { Data = new DefaultSheetDataModel(sheet); }

        public object Data { get; private set; }
    }

    /// <summary>One sheet: model rows in a view order, columns, headers and the active cell.</summary>
    public class SheetView
    {
        internal readonly List<ModelRow> ModelRows = new List<ModelRow>();
        private List<int> viewOrder = new List<int>();
        private readonly Dictionary<Column, HeaderCell> headers = new Dictionary<Column, HeaderCell>();

        public SheetView()
        {
            Cells = new CellCollection(this);
            Rows = new RowCollection(this);
            ColumnHeader = new ColumnHeader(this);
            Models = new SheetModels(this);
        }

        internal DataTable DataTable { get; private set; }
        internal event EventHandler Changed;

        public CellCollection Cells { get; private set; }
        public RowCollection Rows { get; private set; }
        public ColumnCollection Columns { get; } = new ColumnCollection();
        public ColumnHeader ColumnHeader { get; private set; }
        public RowHeader RowHeader { get; } = new RowHeader();
        public AlternatingRowCollection AlternatingRows { get; } = new AlternatingRowCollection();
        public SheetModels Models { get; private set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool DataAutoCellTypes { get; set; } = true;
        public bool DataAutoSizeColumns { get; set; } = true;
        public int ActiveRowIndex { get; set; }
        public int ActiveColumnIndex { get; set; }

        public int ColumnCount { get { return Columns.Count; } }

        public int RowCount
        {
            get { return ModelRows.Count; }
            set
            {
                if (value < ModelRows.Count) ModelRows.RemoveRange(value, ModelRows.Count - value);
                while (ModelRows.Count < value) ModelRows.Add(new ModelRow());
                ResetView();
            }
        }

        internal ModelRow ModelRow(int modelRow) { return ModelRows[modelRow]; }

        internal object GetValue(ModelRow m, Column c)
        {
            object value;
            if (m.DataRow != null && c.DataField != null && m.DataRow.Table.Columns.Contains(c.DataField)) return m.DataRow[c.DataField];
            return m.Values.TryGetValue(c, out value) ? value : null;
        }

        internal void SetValue(ModelRow m, Column c, object value)
        {
            if (m.DataRow != null && c.DataField != null && m.DataRow.Table.Columns.Contains(c.DataField)) m.DataRow[c.DataField] = value ?? DBNull.Value;
            else m.Values[c] = value;
            OnChanged();
        }

        internal HeaderCell HeaderCell(Column column)
        {
            HeaderCell cell;
            if (!headers.TryGetValue(column, out cell)) headers[column] = cell = new HeaderCell();
            return cell;
        }

        public void AddRows(int row, int count)
        {
            int at = row < viewOrder.Count ? viewOrder[row] : ModelRows.Count;
            for (int i = 0; i < count; i++) ModelRows.Insert(at, new ModelRow());
            ResetView();
        }

        public void AddColumns(int column, int count)
        {
            for (int i = 0; i < count; i++) Columns.Insert(column, new Column(this));
            OnChanged();
        }

        public void BindDataColumn(int column, string field)
        {
            Columns[column].DataField = field;
            OnChanged();
        }

        /// <summary>Binds a DataTable: a model row per data row, columns bound by name or generated.</summary>
        internal void Bind(DataTable table)
        {
            DataTable = table;
            ModelRows.Clear();
            if (table != null)
            {
                if (AutoGenerateColumns)
                {
                    Columns.Clear();
                    foreach (DataColumn dc in table.Columns)
                    {
                        var column = new Column(this) { DataField = dc.ColumnName };
                        Columns.Insert(Columns.Count, column);
                        HeaderCell(column).Value = dc.ColumnName;
                    }
                }
                foreach (DataRow row in table.Rows) ModelRows.Add(new ModelRow { DataRow = row });
            }
            ResetView();
        }

        /// <summary>Reorders the view by a column's values; the model and the data keep their order.</summary>
        public void SortRows(int column, bool ascending, bool showIndicator)
        {
            var keyed = viewOrder.Select(m => new { Model = m, Value = GetValue(ModelRows[m], Columns[column]) }).ToList();
            var sorted = ascending ? keyed.OrderBy(k => k.Value, Comparer.Instance) : keyed.OrderByDescending(k => k.Value, Comparer.Instance);
            viewOrder = sorted.Select(k => k.Model).ToList();
            if (showIndicator) Columns[column].SortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
            OnChanged();
        }

        public int GetModelRowFromViewRow(int viewRow) { return viewRow >= 0 && viewRow < viewOrder.Count ? viewOrder[viewRow] : -1; }
        public int GetViewRowFromModelRow(int modelRow) { return viewOrder.IndexOf(modelRow); }
        /// <summary>
        /// Columns here keep a single order, so a view column index is always returned unchanged as
        /// the model column index; in the Spread control, moving columns can make the view order
        /// differ from the model order.
        /// </summary>
        public int GetModelColumnFromViewColumn(int viewColumn) { return viewColumn; }
        public int GetViewColumnFromModelColumn(int modelColumn) { return modelColumn; }

        private void ResetView()
        {
            viewOrder = Enumerable.Range(0, ModelRows.Count).ToList();
            OnChanged();
        }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Numbers compare as numbers, dates as dates, anything else as text; empty first.</summary>
        private class Comparer : IComparer<object>
        {
            public static readonly Comparer Instance = new Comparer();

            public int Compare(object x, object y)
            {
                bool xe = x == null || x == DBNull.Value, ye = y == null || y == DBNull.Value;
                if (xe || ye) return xe.CompareTo(ye) * -1;
                decimal dx, dy;
                if (decimal.TryParse(x.ToString(), out dx) && decimal.TryParse(y.ToString(), out dy)) return dx.CompareTo(dy);
                if (x is DateTime && y is DateTime) return ((DateTime)x).CompareTo((DateTime)y);
                return string.CompareOrdinal(x.ToString(), y.ToString());
            }
        }
    }
}
