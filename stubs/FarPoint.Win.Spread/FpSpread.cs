// Stand-in for the FarPoint Spread grid control (a commercial control no registry serves): sheets,
// data binding, the active cell, clicks, cell entry, Tab advance, cell editing, the input map and
// the mouse wheel, with only the members the library calls. Its painting is a plain grid of cell
// texts: a renderer is not rebuilt.
using FarPoint.Win.Spread.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum SplitBoxPolicy { AsNeeded, Always, Never }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    /// <summary>The action names an input map binds keys to.</summary>
    public static class SpreadActions
    {
        public static readonly object None = "None";
    }

    public class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) { KeyData = keyCode | modifiers; }

        internal Keys KeyData { get; private set; }
    }

    /// <summary>Keys bound to actions; a key bound to SpreadActions.None does nothing.</summary>
    public class InputMap
    {
        private readonly Dictionary<Keys, object> map = new Dictionary<Keys, object>();

        /// <summary>
        /// Only SpreadActions.None has any effect in this stub; Spread runs whatever action a key
        /// is bound to.
        /// </summary>
        public void Put(Keystroke keystroke, object action) { map[keystroke.KeyData] = action; }

        internal bool IsNone(Keys keyData)
        {
            object action;
            return map.TryGetValue(keyData, out action) && action == SpreadActions.None;
        }
    }

    public class SolidFocusIndicatorRenderer
    {
        public SolidFocusIndicatorRenderer(Color color, int thickness)
        {
            Color = color;
            Thickness = thickness;
        }

        internal Color Color { get; private set; }
        internal int Thickness { get; private set; }
    }

    public class SpreadSkin
    {
        public SolidFocusIndicatorRenderer FocusRenderer { get; set; } = new SolidFocusIndicatorRenderer(Color.Black, 2);
    }

    public static class DefaultSpreadSkins
    {
        public static SpreadSkin Classic { get { return new SpreadSkin(); } }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(SheetView view, int row, int column, bool columnHeader)
        {
            View = view;
            Row = row;
            Column = column;
            ColumnHeader = columnHeader;
        }

        public SheetView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public bool ColumnHeader { get; private set; }
    }

    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(SheetView view, int row, int column)
        {
            View = view;
            Row = row;
            Column = column;
        }

        public SheetView View { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }

    public class AdvanceEventArgs : CancelEventArgs
    {
        public AdvanceEventArgs(bool advanceNext) { AdvanceNext = advanceNext; }

        public bool AdvanceNext { get; private set; }
    }

    /// <summary>The sheets of a spread; adding one raises the change the spread hears.</summary>
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly List<SheetView> sheets = new List<SheetView>();

        public event CollectionChangeEventHandler CollectionChanged;

        public SheetView this[int index] { get { return sheets[index]; } }
        public int Count { get { return sheets.Count; } }

        public void Add(SheetView sheet)
        {
            sheets.Add(sheet);
            CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, sheet));
        }

        public IEnumerator<SheetView> GetEnumerator() { return sheets.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class FpSpread : Control, ISupportInitialize
    {
        private readonly InputMap focusedMap = new InputMap();
        private readonly InputMap ancestorMap = new InputMap();
        private object dataSource;
        private TextBox editor;
        private int topRow;
        private int leftColumn;

        public FpSpread()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Sheets = new SheetViewCollection();
            Sheets.Add(new SheetView());
            Sheets.CollectionChanged += (s, e) => ((SheetView)e.Element).Changed += (o, a) => Invalidate();
            Sheets[0].Changed += (o, a) => Invalidate();
        }

        public SheetViewCollection Sheets { get; private set; }
        /// <summary>
        /// This stub makes the first sheet the active one; in Spread the active sheet follows
        /// ActiveSheetIndex and can be any sheet.
        /// </summary>
        public SheetView ActiveSheet { get { return Sheets[0]; } }
        /// <summary>
        /// AllowUserZoom, the scroll bar and split box policies and EditModeReplace are stored but
        /// never read. This stub draws no scroll bars or split boxes and never zooms, while Spread
        /// acts on these settings.
        /// </summary>
        public bool AllowUserZoom { get; set; } = true;
        public SpreadSkin Skin { get; set; } = new SpreadSkin();
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public bool EditModeReplace { get; set; }

        /// <summary>A DataTable binds to the active sheet.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Only a DataTable binds here; any other source, such as a DataSet or DataView,
                // reaches Bind as null, unlike Spread, which binds those too.
                ActiveSheet.Bind(value as DataTable);
            }
        }

        public InputMap GetInputMap(InputMapMode mode) { return mode == InputMapMode.WhenFocused ? focusedMap : ancestorMap; }

        /// <summary>
        /// The viewport index arguments are ignored because this stub has a single viewport; Spread
        /// scrolls the viewport the indexes name.
        /// </summary>
        public void SetViewportLeftColumn(int rowViewportIndex, int columnViewportIndex, int column) { leftColumn = column; Invalidate(); }

        public void SetViewportTopRow(int rowViewportIndex, int row) { topRow = row; Invalidate(); }

        public void BeginInit() { }

        public virtual void EndInit() { }

        public event EventHandler<CellClickEventArgs> CellClick;
        public event EventHandler<EnterCellEventArgs> EnterCell;
        public event EventHandler<AdvanceEventArgs> Advance;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;

        protected virtual void OnCellClick(CellClickEventArgs e) { CellClick?.Invoke(this, e); }
        protected virtual void OnEnterCell(EnterCellEventArgs e) { EnterCell?.Invoke(this, e); }
        protected virtual void OnEditModeOn(EventArgs e) { EditModeOn?.Invoke(this, e); }
        protected virtual void OnEditModeOff(EventArgs e) { EditModeOff?.Invoke(this, e); }

        /// <summary>Moves the active cell to the next (or previous) visible cell unless cancelled.</summary>
        protected virtual void OnAdvance(AdvanceEventArgs e)
        {
            Advance?.Invoke(this, e);
            if (e.Cancel) return;
            var visible = ActiveSheet.Columns.Where(c => c.Visible).Select(c => c.Index).ToList();
            if (visible.Count == 0 || ActiveSheet.RowCount == 0) return;
            int row = ActiveSheet.ActiveRowIndex;
            int at = visible.IndexOf(ActiveSheet.ActiveColumnIndex) + (e.AdvanceNext ? 1 : -1);
            if (at >= visible.Count) { at = 0; row = (row + 1) % ActiveSheet.RowCount; }
            if (at < 0) { at = visible.Count - 1; row = (row - 1 + ActiveSheet.RowCount) % ActiveSheet.RowCount; }
            MoveTo(row, visible[at]);
        }

        /// <summary>Makes a cell active, raising EnterCell when it changes.</summary>
        private void MoveTo(int row, int column)
        {
            StopEditing(true);
            if (row == ActiveSheet.ActiveRowIndex && column == ActiveSheet.ActiveColumnIndex) return;
            ActiveSheet.ActiveRowIndex = row;
            ActiveSheet.ActiveColumnIndex = column;
            OnEnterCell(new EnterCellEventArgs(ActiveSheet, row, column));
            Invalidate();
        }

        private float HeaderHeight { get { return ActiveSheet.ColumnHeader.Rows[0].Height; } }

        private Rectangle CellBounds(int row, int column)
        {
            float x = ActiveSheet.RowHeader.Width;
            for (int c = leftColumn; c < column; c++) if (ActiveSheet.Columns[c].Visible) x += ActiveSheet.Columns[c].Width;
            float y = HeaderHeight;
            for (int r = topRow; r < row; r++) y += ActiveSheet.Rows[r].Height;
            return new Rectangle((int)x, (int)y, (int)ActiveSheet.Columns[column].Width, row < 0 ? (int)HeaderHeight : (int)ActiveSheet.Rows[row].Height);
        }

        /// <summary>The cell under a point: row -1 is the column header, column -1 the row header.</summary>
        private void HitTest(Point p, out int row, out int column)
        {
            column = -1;
            float x = ActiveSheet.RowHeader.Width;
            for (int c = leftColumn; c < ActiveSheet.ColumnCount && p.X >= ActiveSheet.RowHeader.Width; c++)
            {
                if (!ActiveSheet.Columns[c].Visible) continue;
                x += ActiveSheet.Columns[c].Width;
                if (p.X < x) { column = c; break; }
            }
            row = -2;
            if (p.Y < HeaderHeight) { row = -1; return; }
            float y = HeaderHeight;
            for (int r = topRow; r < ActiveSheet.RowCount; r++)
            {
                y += ActiveSheet.Rows[r].Height;
                if (p.Y < y) { row = r; break; }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int row, column;
            HitTest(e.Location, out row, out column);
            if (column < 0 || row < -1) return;
            if (row >= 0) MoveTo(row, column);
            if (row == -1 && ActiveSheet.Columns[column].AllowAutoSort)
                ActiveSheet.SortRows(column, ActiveSheet.Columns[column].SortIndicator != SortIndicator.Ascending, true);
            OnCellClick(new CellClickEventArgs(ActiveSheet, row, column, row == -1));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            topRow = Math.Max(0, Math.Min(Math.Max(0, ActiveSheet.RowCount - 1), topRow - Math.Sign(e.Delta) * 3));
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Tab || key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.Escape || key == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || focusedMap.IsNone(e.KeyData)) return;
            switch (e.KeyCode)
            {
                case Keys.Tab: OnAdvance(new AdvanceEventArgs(!e.Shift)); break;
                case Keys.F2: StartEditing(null); break;
                case Keys.Enter: StopEditing(true); break;
                case Keys.Escape: StopEditing(false); break;
                case Keys.Up: if (ActiveSheet.ActiveRowIndex > 0) MoveTo(ActiveSheet.ActiveRowIndex - 1, ActiveSheet.ActiveColumnIndex); break;
                case Keys.Down: if (ActiveSheet.ActiveRowIndex < ActiveSheet.RowCount - 1) MoveTo(ActiveSheet.ActiveRowIndex + 1, ActiveSheet.ActiveColumnIndex); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && editor == null) StartEditing(e.KeyChar.ToString());
        }

        /// <summary>Opens a text editor over the active cell; typed text replaces the value.</summary>
        private void StartEditing(string typed)
        {
            if (editor != null || ActiveSheet.RowCount == 0 || ActiveSheet.ColumnCount == 0) return;
            var cell = ActiveSheet.Cells[ActiveSheet.ActiveRowIndex, ActiveSheet.ActiveColumnIndex];
            editor = new TextBox { Bounds = CellBounds(ActiveSheet.ActiveRowIndex, ActiveSheet.ActiveColumnIndex), BorderStyle = BorderStyle.None };
            editor.Text = typed ?? cell.Text;
            editor.KeyDown += (s, e) =>
            {
                if (ancestorMap.IsNone(e.KeyData)) { e.SuppressKeyPress = true; return; }
                if (e.KeyCode == Keys.Enter) { StopEditing(true); e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Escape) { StopEditing(false); e.SuppressKeyPress = true; }
            };
            editor.Leave += (s, e) => StopEditing(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
            OnEditModeOn(EventArgs.Empty);
        }

        private void StopEditing(bool commit)
        {
            if (editor == null) return;
            TextBox closing = editor;
            editor = null;
            if (commit) ActiveSheet.Cells[ActiveSheet.ActiveRowIndex, ActiveSheet.ActiveColumnIndex].Value = closing.Text;
            Controls.Remove(closing);
            closing.Dispose();
            OnEditModeOff(EventArgs.Empty);
            Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var sheet = ActiveSheet;
            g.Clear(Color.White);
            using (var grid = new Pen(Color.LightGray))
            using (var text = new SolidBrush(ForeColor))
            using (var header = new SolidBrush(SystemColors.Control))
            {
                for (int c = leftColumn; c < sheet.ColumnCount; c++)
                {
                    if (!sheet.Columns[c].Visible) continue;
                    var r = CellBounds(-1, c);
                    r.Y = 0;
                    g.FillRectangle(header, r);
                    g.DrawRectangle(grid, r);
                    g.DrawString(sheet.ColumnHeader.Cells[0, c].Text, Font, text, r);
                }
                for (int row = topRow; row < sheet.RowCount; row++)
                {
                    var h = CellBounds(row, 0);
                    if (h.Y > Height) break;
                    g.DrawString((row + 1).ToString(), Font, text, new RectangleF(0, h.Y, sheet.RowHeader.Width, h.Height));
                    for (int c = leftColumn; c < sheet.ColumnCount; c++)
                    {
                        if (!sheet.Columns[c].Visible) continue;
                        var r = CellBounds(row, c);
                        Color back = sheet.Cells[row, c].BackColor;
                        if (back.IsEmpty) back = sheet.AlternatingRows[row].BackColor;
                        if (!back.IsEmpty) using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                        g.DrawRectangle(grid, r);
                        g.DrawString(sheet.Cells[row, c].Text, Font, text, r);
                    }
                }
                if (sheet.RowCount > 0 && sheet.ColumnCount > 0 && Skin.FocusRenderer != null)
                    using (var focus = new Pen(Skin.FocusRenderer.Color, Skin.FocusRenderer.Thickness))
                        g.DrawRectangle(focus, CellBounds(sheet.ActiveRowIndex, sheet.ActiveColumnIndex));
            }
            base.OnPaint(e);
        }
    }
}
