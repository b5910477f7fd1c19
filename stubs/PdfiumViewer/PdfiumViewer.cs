// Stand-in for PdfiumViewer, which no registry serves here: only the members the library calls.
// The page count and page sizes are read through PDFsharp. The print document prints one page per
// PDF page within the printer settings' page range, sized like the PDF's page, without its
// content: drawing the content is a renderer's work and is not rebuilt.
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace PdfiumViewer
{
    public enum PdfPrintMode { ShrinkToMargin, CutMargin }

    public class PdfDocument : IDisposable
    {
        private PdfDocument(IList<SizeF> pageSizes)
        {
            PageSizes = pageSizes;
        }

        /// <summary>Each page's size in points.</summary>
        public IList<SizeF> PageSizes { get; private set; }

        public int PageCount { get { return PageSizes.Count; } }

        public static PdfDocument Load(string path)
        {
            using (var document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                return new PdfDocument(document.Pages.Cast<PdfPage>().Select(p => new SizeF((float)p.Width.Point, (float)p.Height.Point)).ToList());
            }
        }

        public PrintDocument CreatePrintDocument(PdfPrintMode printMode)
        {
            return new PagePrintDocument(this, printMode);
        }

        public void Dispose()
        {
        }

        private class PagePrintDocument : PrintDocument
        {
            private readonly PdfDocument document;
            private readonly PdfPrintMode printMode;
            private int page;
            private int lastPage;

            public PagePrintDocument(PdfDocument document, PdfPrintMode printMode)
            {
                this.document = document;
                this.printMode = printMode;
            }

            protected override void OnBeginPrint(PrintEventArgs e)
            {
                base.OnBeginPrint(e);
                bool range = PrinterSettings.PrintRange == PrintRange.SomePages;
                page = range ? Math.Max(0, PrinterSettings.FromPage - 1) : 0;
                lastPage = range ? Math.Min(document.PageCount, PrinterSettings.ToPage) - 1 : document.PageCount - 1;
            }

            protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
            {
                base.OnQueryPageSettings(e);
                SizeF size = document.PageSizes[Math.Min(page, document.PageCount - 1)];
                // Points to hundredths of an inch, upright, with the orientation set apart.
                bool landscape = size.Width > size.Height;
                e.PageSettings.Landscape = landscape;
                e.PageSettings.PaperSize = new PaperSize("PDF", (int)Math.Round(Math.Min(size.Width, size.Height) * 100 / 72), (int)Math.Round(Math.Max(size.Width, size.Height) * 100 / 72));
            }

            protected override void OnPrintPage(PrintPageEventArgs e)
            {
                base.OnPrintPage(e);
                Rectangle area = printMode == PdfPrintMode.ShrinkToMargin ? e.MarginBounds : e.PageBounds;
                using (var pen = new Pen(Color.White))
                {
                    e.Graphics.DrawRectangle(pen, area);
                }
                page++;
                e.HasMorePages = page <= lastPage;
            }
        }
    }
}
