// Stand-in for the Stec.FormControl framework's grid base (StecSpread, on the FarPoint grid stand-in)
// and its control extensions: only the members the library calls.
using FarPoint.Win.Spread;
using System.ComponentModel;
using System.Windows.Forms;

namespace Stec.FormControl.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>True while the control is hosted by a designer.</summary>
        public static bool IsDesignMode(this Control control)
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime || (control.Site != null && control.Site.DesignMode);
        }
    }
}

namespace Stec.FormControl.Spread
{
    /// <summary>
    /// The grid with the framework's switches: header-click sorting (UseSort) is applied to each
    /// sheet's columns, and Ctrl+C copies the active cell while UseClipboardCopy is on. The CSV,
    /// Excel and frozen-column switches are kept; their menus are not rebuilt.
    /// </summary>
    public class StecSpread : FpSpread
    {
        public StecSpread()
        {
            Sheets.CollectionChanged += (s, e) => sheetChanged(s, e);
        }

        public bool DisplayControled { get; set; }
        public bool UseClipboardCopy { get; set; }
        public bool UseSort { get; set; }
        public bool UseOutputCsv { get; set; }
        public bool UseOutputExcel { get; set; }
        public bool UseFrozen { get; set; }

        /// <summary>Empties the active sheet's rows.</summary>
        public void Clear()
        {
            ActiveSheet.RowCount = 0;
        }

        /// <summary>Applies the switches to every sheet.</summary>
        public void DisplayControl()
        {
            foreach (SheetView sheet in Sheets) displayControlSheetView(sheet);
            DisplayControled = true;
        }

        protected void displayControlSheetView(SheetView sheet)
        {
            foreach (Column column in sheet.Columns) column.AllowAutoSort = UseSort;
        }

        protected virtual void sheetChanged(object sender, CollectionChangeEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (UseClipboardCopy && keyData == (Keys.Control | Keys.C) && ActiveSheet.RowCount > 0 && ActiveSheet.ColumnCount > 0)
            {
                Clipboard.SetText(ActiveSheet.Cells[ActiveSheet.ActiveRowIndex, ActiveSheet.ActiveColumnIndex].Text);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
