/*
 * Prints a generated PDF and a generated multi-page TIFF through DmsPrint to a PDF printer queue,
 * counts the pages of each job the queue writes, and checks the print log entries. A second test
 * drives the paper-size rules of DmsPdfPrint through a subclass that exposes its protected
 * methods. The input files are written under Env.Home. PrintAndCount tells a new job from old ones
 * by comparing the spool folder before and after printing.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Print;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

/// <summary>Printing to the CUPS queue PDF (cups-pdf writes each job to ~/PDF), with the print log.</summary>
public class PrintTests
{
    static readonly string Spool = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

    /// <summary>
    /// Builds a PDF whose pages have the given sizes in points and no content; only the page count
    /// and sizes matter to the tests.
    /// </summary>
    static string MakePdf(string name, params XSizeInPoints[] pages)
    {
        string path = Path.Combine(Env.Home, name);
        Directory.CreateDirectory(Env.Home);
        using (var doc = new PdfSharp.Pdf.PdfDocument())
        {
            foreach (var p in pages)
            {
                var page = doc.AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(p.Width);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(p.Height);
            }
            doc.Save(path);
        }
        return path;
    }

    struct XSizeInPoints
    {
        public double Width, Height;
        public XSizeInPoints(double w, double h) { Width = w; Height = h; }
    }

    /// <summary>
    /// A4 is 595 by 842 points; A3 landscape is 1191 by 842, so its pages are wider than tall.
    /// </summary>
    static readonly XSizeInPoints A4 = new XSizeInPoints(595, 842);
    static readonly XSizeInPoints A3Landscape = new XSizeInPoints(1191, 842);

    /// <summary>A multi-page grey TIFF (libgdiplus here cannot save one), 200x280 pixels at 72 dpi a page.</summary>
    static string MakeTiff(string name, int frames)
    {
        string path = Path.Combine(Env.Home, name);
        const int w = 200, h = 280;
        using (var bw = new BinaryWriter(File.Create(path)))
        {
            // Little-endian TIFF header: byte order mark, the magic number 42, then offset 8 where
            // the first image directory starts.
            bw.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            bw.Write(8u);
            for (int f = 0; f < frames; f++)
            {
                long ifd = bw.BaseStream.Position;
                const int entries = 12;
                // Each frame is a directory of 2 + 12*12 + 4 bytes, then the 8-byte resolution
                // rational, then the pixels. For the first frame at offset 8, the rational sits at
                // 158 and the pixels at 166.
                long rational = ifd + 2 + entries * 12 + 4, pixels = rational + 8;
                // Each frame is one uncompressed 8-bit greyscale strip, and both resolution tags
                // point at the shared 72/1 rational, with unit 2 for inches.
                var tags = new (ushort Tag, ushort Type, uint Value)[] { (256, 3, w), (257, 3, h), (258, 3, 8), (259, 3, 1), (262, 3, 1), (273, 4, (uint)pixels),
                    (277, 3, 1), (278, 3, h), (279, 4, w * h), (282, 5, (uint)rational), (283, 5, (uint)rational), (296, 3, 2) };
                bw.Write((ushort)entries);
                foreach (var t in tags) { bw.Write(t.Tag); bw.Write(t.Type); bw.Write(1u); bw.Write(t.Value); }
                // The next-directory offset lies just past the pixel data: 166 + 56000 = 56166
                // after the first frame. 0 ends the chain.
                bw.Write(f == frames - 1 ? 0u : (uint)(pixels + w * h));
                bw.Write(72u); bw.Write(1u);
                // Frame f is filled with grey value f*60, so the two frames in the test differ.
                bw.Write(Enumerable.Repeat((byte)(f * 60), w * h).ToArray());
            }
        }
        return path;
    }

    /// <summary>Prints through the library, pressing OK in the print dialog; returns the page count of the job cups-pdf wrote.</summary>
    static int PrintAndCount(DmsPrintItem item, DmsBaseForm form)
    {
        Directory.CreateDirectory(Spool);
        var before = new HashSet<string>(Directory.GetFiles(Spool));
        // The other handler clicks OK in the print dialog, which is a form rather than a message
        // box.
        var ex = Record.Exception(() => Env.Answering(DialogResult.OK, () => DmsPrint.PrintPdf(new List<DmsPrintItem> { item }, form),
            other: f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()));
        // The finally block resets the default printer through the Windows COM object
        // WScript.Network, which Mono does not have.
        Assert.True(ex == null || ex is NotImplementedException, ex?.ToString());
        // Polls for about 30 seconds for a file that was not in the spool before. Once one
        // appears, it waits 300 ms more so the writer can finish before the file is opened.
        // Returns 0 if no job arrives.
        for (int i = 0; i < 300; i++)
        {
            var job = Directory.GetFiles(Spool).Where(f => !before.Contains(f)).FirstOrDefault();
            if (job != null)
            {
                Thread.Sleep(300);
                using (var printed = PdfReader.Open(job, PdfDocumentOpenMode.Import)) return printed.PageCount;
            }
            Thread.Sleep(100);
        }
        return 0;
    }

    [Fact]
    public void Job14_PrintPdfsAndTiffsWithAPrintLog()
    {
        Env.Login("user1", "user1pass");
        string pdf = MakePdf("drawing.pdf", A4, A4, A3Landscape);
        string tiff = MakeTiff("scan.tif", 2);
        using (var form = new DmsBaseForm { GamenId = FormId.Main })
        {
            form.Show();
            // Three pages in and three pages out, the landscape A3 page included.
            Assert.Equal(3, PrintAndCount(new DmsPrintItem { FilePath = pdf, RECORD_ID = "R0001", KAITEI_NO = 0 }, form));
            Assert.True(form.Visible && !form.IsDisposed);
            Assert.Equal(2, PrintAndCount(new DmsPrintItem { FilePath = tiff, RECORD_ID = "R0002", KAITEI_NO = 2 }, form));
            string log = File.ReadAllText(Path.Combine(Env.Home, "serverlog", "PrintoutLog.log"));
            Assert.Contains("\"FILE_NAME\":\"drawing.pdf\",\"RECORD_ID\":\"R0001\",\"KAITEI_NO\":0,\"MEMO\":\"PDF\"", log);
            Assert.Contains("\"FILE_NAME\":\"scan.tif\",\"RECORD_ID\":\"R0002\",\"KAITEI_NO\":2", log);

            // The page range goes to the print arguments only when some pages are chosen.
            var range = new PrinterSettings { PrinterName = "PDF", FromPage = 2, ToPage = 3 };
            Assert.Equal(Type.Missing, new DmsPrintInfo(range).From);
            range.PrintRange = PrintRange.SomePages;
            Assert.Equal(new object[] { 2, 3 }, new[] { new DmsPrintInfo(range).From, new DmsPrintInfo(range).To });
        }
    }

    /// <summary>
    /// Built with null arguments; only the paper-size methods are called on it.
    /// </summary>
    class PaperRules : DmsPdfPrint
    {
        public PaperRules() : base(null, null) { }
        public PaperSize For(string path, out bool landscape, bool printer = false) { return GetPaperSize(new DmsPrintItem { FilePath = path }, out landscape, printer); }
        public PaperSize Match(float w, float h) { return GetMatchingPaperSize(w, h); }
    }

    [Fact]
    public void Job14_PaperSizeOfTheFirstPage()
    {
        using (var rules = new PaperRules())
        {
            bool landscape;
            // The paper follows the first page: an A3 landscape first page gives A3 and landscape,
            // even though page two is A4.
            Assert.Equal("A3", rules.For(MakePdf("a3.pdf", A3Landscape, A4), out landscape).PaperName);
            Assert.True(landscape);
            Assert.Equal("A4", rules.For(MakePdf("a4.pdf", A4), out landscape).PaperName);
            Assert.False(landscape);
            Assert.Equal("A3", rules.For(MakePdf("a3p.pdf", A3Landscape), out landscape, true).PaperName);
            // Match takes A-series sizes in millimetres in either orientation and accepts small
            // differences: 214 by 301 still counts as A4.
            Assert.Equal("A4", rules.Match(214, 301).PaperName);
            Assert.Equal("A4", rules.Match(297, 210).PaperName);
            Assert.Equal("A3", rules.Match(420, 297).PaperName);
            // For 216 by 303 only the dimensions are checked: 827 by 1169 hundredths of an inch,
            // which is A4.
            var fallback = rules.Match(216, 303);
            Assert.Equal(new[] { 827, 1169 }, new[] { fallback.Width, fallback.Height });
            // A size far from any paper, 100 by 100, also yields A4.
            Assert.Equal("A4", rules.Match(100, 100).PaperName);
        }
    }
}
