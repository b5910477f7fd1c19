/*
 * Prints a list of PDF or multi-page image files through one print dialog. Print sizes the dialog
 * from the first file: GetPageCount sets the page range when there is a single file, and
 * GetPaperSize, the GetMatchingPaperSize overloads and IsMatch pick the paper size and
 * orientation. Each file is then logged to the server without waiting for the reply. It is printed
 * either through PdfiumViewer or through a PrintDocument whose pTiff_PrintPage handler reads
 * frames from the tiffImage stream, using the curPageNum and totalPageNum fields. The default
 * printer name is read before printing and set back afterwards, and Dispose releases the hidden
 * helper form only when this class created it.
 */
using System;
using PdfiumViewer;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using DrawingManagementCommon.Option;
using System.Diagnostics;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Const;
using System.Reflection;
using System.Threading;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using System.Threading.Tasks;

namespace DrawingManagementCommon.Print
{
    /// <summary>
    /// 印刷クラス
    /// </summary>
    public class DmsPdfPrint : IDisposable
    {
        /// <summary>
        /// ジョブの最大待機時間（１分）
        /// </summary>
        public const int PRINT_JOB_WAIT_TIME_OUT = 60000;
        /// <summary>
        /// ジョブのポーリング間隔
        /// </summary>
        public const int QUEUE_POLLING_INTERVAL = 10;

        /// <summary>
        /// サイズ照合の許容誤差
        /// </summary>
        protected float tolerance = 5f;
        /// <summary>
        /// 標準良く使われているサイズ
        /// </summary>
        protected readonly List<PaperSize> defList = new List<PaperSize>() { new PaperSize("A4", 827, 1169), new PaperSize("A3", 1654, 1169), new PaperSize("A2", 2339, 1654), new PaperSize("A1", 3311, 2339) };

        /// <summary>
        /// Tiff対象フォルダ
        /// </summary>
        private string folderPath = string.Empty;
        /// <summary>
        /// Print状態の取得
        /// </summary>
        private bool printJobStarted = false;
        /// <summary>
        /// プリント用のフォーム
        /// </summary>
        private DmsBaseForm targetForm = null;
        /// <summary>
        /// フォーム生成
        /// </summary>
        private bool createForm = false;

        /// <summary>
        /// ファイルイメージ
        /// </summary>
        private FileStream tiffImage = null;

        /// <summary>
        /// Tiff印刷時の現在のページ数
        /// </summary>
        private int curPageNum = 0;
        /// <summary>
        /// Tiff印刷時の総ページ数
        /// </summary>
        private int totalPageNum = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="targetForm"></param>
        public DmsPdfPrint(string folderPath, DmsBaseForm targetForm)
        {
            // A null or empty folder path falls back to the shared
            // SystemVariable.PrivateDataFileFolder.
            if (!string.IsNullOrEmpty(folderPath))
            {
                this.folderPath = folderPath;
            }
            else
            {
                this.folderPath = SystemVariable.PrivateDataFileFolder;
            }

            // A caller's form is used as is; createForm stays false, so neither Print nor Dispose
            // closes or disposes it.
            if (targetForm != null)
            {
                this.targetForm = targetForm;
                this.createForm = false;
            }
            else
            {
                // Without a caller form, a borderless 0x0 form that is hidden from the taskbar is
                // built, so the web requests still get a form and Print can show it without
                // anything visible appearing.
                this.targetForm = new DmsBaseForm();
                this.targetForm.ControlBox = false;
                this.targetForm.FormBorderStyle = FormBorderStyle.None;
                this.targetForm.ShowInTaskbar = false;
                this.targetForm.Size = new Size(0, 0);
                // Any resize, including one made when the form is shown, is undone: when either
                // side becomes non-zero the handler sets 0x0 again, and the second event this
                // raises is ignored because both sides are then zero.
                this.targetForm.SizeChanged += (sender, e) =>
                {
                    if (((Form)sender).Width != 0 || ((Form)sender).Height != 0)
                    {
                        ((Form)sender).Size = new Size(0, 0);
                    }
                };
                // Marks the helper as owned here, so Print shows and closes it and Dispose
                // disposes it.
                this.createForm = true;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="pdfFileNames"></param>
        public void Print(List<DmsPrintItem> pdfFileNames)
        {
            Debug.Print("Print");
            var printDialog = new PrintDialog();
            PaperSize paperSize = new PaperSize("A4", 827, 1169);
            bool isYoko = false;

            // A page range is offered only for a single file; with several files, FromPage and
            // ToPage keep their defaults.
            if (pdfFileNames.Count == 1)
            {
                // ファイルごとにページ数を確認して、印刷ダイアログでページ数を初期化する
                int pageNum = GetPageCount(pdfFileNames[0]);
                // A one-page file leaves AllowSomePages off, so the dialog offers no range.
                if(pageNum > 1)
                {
                    printDialog.AllowSomePages = true;
                    printDialog.PrinterSettings.FromPage = 1;
                    printDialog.PrinterSettings.ToPage = pageNum;
                }
            }

            // Paper size and orientation come from the first file only and are matched against the
            // default printer's paper list; e.g. a 595 x 842 pt PDF page is about 209.9 x 297.1 mm
            // and selects the first printer paper within 5 mm of that in either orientation.
            paperSize = GetPaperSize(pdfFileNames[0], out isYoko, true);
            printDialog.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
            printDialog.PrinterSettings.DefaultPageSettings.Landscape = isYoko;
            DialogResult dialogResult = printDialog.ShowDialog();

            // Only Cancel stops here; any other dialog result continues to printing.
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }

            // The no-shrink option selects CutMargin; otherwise pages are shrunk to fit inside the
            // margins.
            PdfPrintMode printMode = OptionSettings.IsPrintNoShrink() ? PdfPrintMode.CutMargin : PdfPrintMode.ShrinkToMargin;
            PrintDocument printDocument = new PrintDocument();
            // A fresh PrintDocument reports the current default printer; the name is kept so the
            // finally block can set it back whatever printer the dialog selected.
            string defaultPrinter = printDocument.PrinterSettings.PrinterName;
            try
            {
                // Only the helper form this class created is shown and closed here; a form passed in
                // belongs to the caller.
                if (createForm) targetForm.Show();
                // Files are logged and printed one at a time in list order, all with the printer
                // settings chosen once in the dialog.
                foreach (DmsPrintItem pdfName in pdfFileNames)
                {
                    string target = pdfName.FilePath;

                    //印刷ログの送信
                    using (DmsWebRequest reqLog = new DmsWebRequest(targetForm))
                    {
                        // The print log for a file is posted before that file prints; the returned
                        // task is discarded rather than awaited, so printing neither waits for nor
                        // depends on the log result.
                        reqLog.WebAPI = WebAPIDefine.PrintoutLog;                                    // 印刷ログ発行のWebAPI
                        reqLog.SetParams("FILE_NAME", Path.GetFileName(target));                     // ファイル名
                        reqLog.SetParams("RECORD_ID", pdfName.RECORD_ID);                                    // レコードID
                        reqLog.SetParams("KAITEI_NO", pdfName.KAITEI_NO);                       // 改訂番号
                        reqLog.SetParams("MEMO", printDialog.PrinterSettings.PrinterName);                // メモ
                        reqLog.SetParams(Request.MachineName, Environment.MachineName);

                        //非同期処理
                        _ = reqLog.DoPostAsync(false, "");
                    }

                    string extension = System.IO.Path.GetExtension(target);
                    // The extension test ignores case; every non-PDF file is treated as an image
                    // that may hold several frames, such as a TIFF.
                    if (".pdf".Equals(extension.ToLower()))
                    {
                        using (PdfDocument document = PdfDocument.Load(target))
                        {
                            using (PrintDocument pd = document.CreatePrintDocument(printMode))
                            {
                                // The dialog's settings carry the chosen printer, copies and page
                                // range into the PdfiumViewer print document.
                                pd.PrinterSettings = printDialog.PrinterSettings;
                                pd.DocumentName = Path.GetFileName(target);
                                // StandardPrintController prints without the progress dialog that
                                // PrintDocument shows by default.
                                pd.PrintController = new StandardPrintController();
                                pd.Print();
                            }
                        }
                    }
                    else
                    {
                        using (System.Drawing.Printing.PrintDocument pTiff = new System.Drawing.Printing.PrintDocument())
                        {
                            pTiff.DocumentName = target;
                            pTiff.PrintController = new StandardPrintController();
                            // The stream is kept in a field, not in a using block, because
                            // pTiff_PrintPage decodes from it during pTiff.Print().
                            tiffImage = new FileStream(target, FileMode.Open, FileAccess.Read, FileShare.Read);
                            Image imageInFile = Image.FromStream(tiffImage);
                            System.Drawing.Imaging.FrameDimension dimension = new System.Drawing.Imaging.FrameDimension(imageInFile.FrameDimensionsList[0]);
                            // Frames are counted along the first frame dimension; this image is
                            // disposed before printing, and the handler decodes its own copy for
                            // each page.
                            totalPageNum = imageInFile.GetFrameCount(dimension);
                            imageInFile.Dispose();
                            pTiff.PrintPage += new PrintPageEventHandler(pTiff_PrintPage);
                            pTiff.PrinterSettings = printDialog.PrinterSettings;
                            // Zero margins together with OriginAtMargins make MarginBounds cover
                            // the whole page, which the handler fills with each frame.
                            Margins margins = new Margins(0, 0, 0, 0);
                            pTiff.DefaultPageSettings.Margins = margins;
                            pTiff.OriginAtMargins = true;
                            // FromPage is 0 when no range was set, so printing starts at frame 1;
                            // a range of 2 to 3 starts at frame 2.
                            curPageNum = pTiff.PrinterSettings.FromPage == 0 ? 1 : pTiff.PrinterSettings.FromPage;
                            pTiff.Print();
                            // The stream is released only after Print returns, since every page
                            // event reads it.
                            tiffImage.Dispose();
                        }
                    }
                }
                if (createForm) targetForm.Close();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after success and after exceptions alike, setting the default printer back
                // to the name captured before the loop.
                this.SetDefaultPrinter(defaultPrinter);
            }
        }

        // ページ数を数える
        private int GetPageCount(DmsPrintItem item)
        {
            int pageNum = 1; //pdf以外の場合は1ページとする
            string target = item.FilePath;
            string extension = System.IO.Path.GetExtension(target);
            if (".pdf".Equals(extension.ToLower()))
            {
                using (PdfDocument document = PdfDocument.Load(target))
                {
                    pageNum = document.PageCount;
                }
            }
            else
            {
                // For images, the initial 1 is replaced by the page frame count, e.g. 3 for a
                // three-page TIFF.
                using (Image image = Image.FromFile(target)) pageNum = image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
            }

            return pageNum;
        }

        /// <summary>
        /// ペーサイズを取得する
        /// </summary>
        /// <param name="item">目的のファイル情報</param>
        /// <param name="isYoko">横置きにするかどうか</param>
        /// <param name="isUsePrintSetting">プリント設定のプリンターサイズで判断するかどうか</param>
        /// <returns>印刷に適したペーパーサイズ</returns>
        protected virtual PaperSize GetPaperSize(DmsPrintItem item, out bool isYoko, bool isUsePrintSetting = false)
        {
            string target = item.FilePath;
            isYoko = false;

            string extension = System.IO.Path.GetExtension(target);
            // With isUsePrintSetting, a new PrinterSettings describes the default printer, whose
            // paper list is searched; otherwise null sends matching to the fixed defList.
            PrinterSettings printSettings = isUsePrintSetting ? new PrinterSettings() : null;
            if (".pdf".Equals(extension.ToLower()))
            {
                using (PdfDocument document = PdfDocument.Load(target))
                {
                    // Orientation follows the first page only; a square page counts as portrait,
                    // and the image branch below uses the same rule.
                    isYoko = (document.PageSizes[0].Width > document.PageSizes[0].Height);
                    return GetMatchingPaperSize(document, printSettings);
                }
            }
            else
            {
                using (Image image = Image.FromFile(target))
                {
                    // Frame 0 is selected so that size and resolution come from the first page.
                    image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, 0);

                    // DPIを取得
                    float horizontalResolution = image.HorizontalResolution;
                    // Horizontal and vertical DPI are applied separately to width and height; e.g.
                    // 2480 x 3508 px at 300 DPI gives about 210 x 297 mm.
                    float verticalResolution = image.VerticalResolution;

                    // ピクセル単位の画像の幅と高さをミリメートルに変換
                    float widthInMillimeters = (image.Width / horizontalResolution) * 25.4f;
                    float heightInMillimeters = (image.Height / verticalResolution) * 25.4f;

                    isYoko = (widthInMillimeters > heightInMillimeters);

                    return GetMatchingPaperSize(widthInMillimeters, heightInMillimeters, printSettings);
                }
            }
        }

        /// <summary>
        /// PdfiumViewerの印刷設定から型番を取得
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected virtual PaperSize GetMatchingPaperSize(PdfDocument doc, PrinterSettings settings = null)
        {
            // 最初のページのサイズを取得（PointsからMillimetersに変換）
            SizeF pageSize = doc.PageSizes[0];

            // 1 ポイントは 0.3528 mmに相当
            float widthMm = pageSize.Width * 0.3528f;  // 幅
            // Points are 1/72 inch, so 595 x 842 pt becomes about 209.9 x 297.1 mm before
            // matching.
            float heightMm = pageSize.Height * 0.3528f;  // 高さ
            return GetMatchingPaperSize(widthMm, heightMm, settings);
        }

        /// <summary>
        /// Returns the first printer paper within tolerance of the given millimetre size in either
        /// orientation, so the order of the printer's list decides between close sizes. If none
        /// matches and isReturnDefault is true, it retries once with 210 x 297 mm and
        /// isReturnDefault false, which ends the recursion; if that also fails, a new portrait A4
        /// PaperSize in hundredths of an inch is returned.
        /// </summary>
        protected virtual PaperSize GetMatchingPaperSize(float widthMm, float heightMm, PrinterSettings settings = null, bool isReturnDefault = true)
        {
            // プリンター設定の用紙サイズが無ければデフォルト
            if (settings == null)
            {
                return GetMatchingPaperSizeWithDefault(widthMm, heightMm);
            }

            // プリンターの用紙をチェックし、一致するものがあれば返す
            foreach (PaperSize paperSize in settings.PaperSizes)
            {
                //単位は1/100インチ
                float paperSizeWidthMm = paperSize.Width * 25.4f / 100;
                // PaperSize reports hundredths of an inch, so 1169 becomes 1169 x 25.4 / 100,
                // about 296.9 mm, the same millimetre scale as the 5 mm tolerance.
                float paperSizeHeightMm = paperSize.Height * 25.4f / 100;

                // 幅と高さの照合（tolerance に基づく）
                if (IsMatch(widthMm, heightMm, paperSizeWidthMm, paperSizeHeightMm, tolerance))
                {
                    return paperSize;
                }
            }

            // 一致する用紙が見つからない場合、A4 縦で一度だけ照合し直し、それでも無ければ既定の A4 を返す
            if (isReturnDefault)
            {
                // With A4 dimensions this finds the printer's own A4 entry when it has one,
                // keeping that printer's paper kind rather than a bare size.
                return GetMatchingPaperSize(210f, 297f, settings, false);
            }

            return new PaperSize("A4", 827, 1169);
        }

        /// <summary>
        /// Matches against defList in its order A4, A3, A2, A1, all in hundredths of an inch; A4 is
        /// stored portrait and the others landscape, which IsMatch handles by also trying the
        /// swapped sides. A size matching none, such as 250 x 350 mm, falls back to portrait A4.
        /// </summary>
        protected virtual PaperSize GetMatchingPaperSizeWithDefault(float widthMm, float heightMm)
        {
            foreach (PaperSize paperSize in defList)
            {
                //単位は1/100インチ
                float paperSizeWidthMm = paperSize.Width * 25.4f / 100;
                float paperSizeHeightMm = paperSize.Height * 25.4f / 100;

                // 幅と高さの照合（tolerance に基づく）
                if (IsMatch(widthMm, heightMm, paperSizeWidthMm, paperSizeHeightMm, tolerance))
                {
                    return paperSize;
                }
            }

            return new PaperSize("A4", 827, 1169);
        }

        /// <summary>
        /// 幅と高さに基づいた照合。誤差を受け入れる
        /// </summary>
        protected bool IsMatch(float width, float height, float targetWidth, float targetHeight, float tolerance)
        {
            // True when the sizes match as given or with width and height swapped, each side
            // within tolerance; e.g. 297 x 210 against 210.1 x 296.9 fails the first test and
            // passes the second.
            return (Math.Abs(width - targetWidth) <= tolerance && Math.Abs(height - targetHeight) <= tolerance) ||
                   (Math.Abs(width - targetHeight) <= tolerance && Math.Abs(height - targetWidth) <= tolerance);
        }

        /// <summary>
        /// 指定したプリンタをデフォルトプリンタに設定します。
        /// </summary>
        /// <remarks>
        /// このメソッドは WScript.Network の COM オブジェクトの
        /// SetDefaultPrinter メソッドをリフレクションで呼び出し、
        /// 指定したプリンタをデフォルトプリンタに設定します。
        /// </remarks>
        /// <param name="printerName">デフォルトプリンタに設定するプリンタ名。</param>
        private void SetDefaultPrinter(string printerName)
        {
            // The COM type is resolved by ProgID at run time and its method is called late-bound;
            // if the ProgID is not registered, GetTypeFromProgID returns null and CreateInstance
            // throws, which would surface from Print's finally block.
            var network = Type.GetTypeFromProgID("WScript.Network");
            object wshell = Activator.CreateInstance(network);
            network.InvokeMember("SetDefaultPrinter", BindingFlags.InvokeMethod, null, wshell, new object[] { printerName });
        }

        /// <summary>
        /// 印刷ジョブ検出時に呼び出されます。
        /// </summary>
        /// <param name="e">本メソッドの引数に特別な情報は提供されません。</param>
        private void printJobGetter_PrintDetectedEvent(EventArgs e)
        {
            // Sets the flag that WaitForPrint polls as its early exit, so a detected job ends the
            // wait at the next check.
            this.printJobStarted = true;
        }

        /// <summary>
        /// 印刷ジョブのポーリング処理を行います。
        /// </summary>
        /// <remarks>
        /// このメソッドは印刷ジョブの実行中、短時間ループしますが、アプリケーションが
        /// 応答しなくなることを防ぐため定期的に <see cref="Application.DoEvents"/> を呼び出します。
        /// また、 <c>printJobStarted</c> フィールドに true が格納された場合か、
        /// <see cref="DmsPdfPrint.PRINT_JOB_WAIT_TIME_OUT"/> ミリ秒が経過した場合にループから抜けます。
        /// </remarks>
        private void WaitForPrint()
        {
            try
            {
                // ループ終了までの時間計測用
                Stopwatch waitTimer = new Stopwatch();
                waitTimer.Start();

                // Elapsed time is tested only after each 10 ms sleep and message pump, so the loop
                // can run slightly past 60000 ms and makes roughly 6000 passes at most.
                while (true)
                {
                    Thread.Sleep(QUEUE_POLLING_INTERVAL);

                    // 他のアプリケーションが応答しなくなるのを防ぐため
                    Application.DoEvents();

                    // 終了条件のチェック
                    if ((this.printJobStarted) || (waitTimer.ElapsedMilliseconds > PRINT_JOB_WAIT_TIME_OUT))
                    {
                        break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 印刷用フォームの破棄
        /// </summary>
        public void Dispose()
        {
            // Only the helper form built by the constructor is disposed; nulling the field makes
            // later calls do nothing.
            if (createForm)
            {
                if (targetForm != null)
                {
                    if (!targetForm.IsDisposed)
                    {
                        targetForm.Dispose();
                    }
                    targetForm = null;
                }
            }
        }

        private void pTiff_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Each page decodes the image again from the shared tiffImage stream and selects frame
            // curPageNum - 1, because frames are 0-based while curPageNum is 1-based.
            Image imageInFile = Image.FromStream(this.tiffImage);
            System.Drawing.Imaging.FrameDimension dimension = new System.Drawing.Imaging.FrameDimension(imageInFile.FrameDimensionsList[0]);
            imageInFile.SelectActiveFrame(dimension, this.curPageNum - 1);
            // The selected frame is copied into a Bitmap and drawn stretched to MarginBounds, so
            // it fills the page area whatever its aspect ratio.
            Bitmap bmp = new Bitmap(imageInFile);
            ev.Graphics.DrawImage(bmp, ev.MarginBounds);
            bmp.Dispose();
            imageInFile.Dispose();

            // More frames remain while curPageNum is below totalPageNum, and the printer's ToPage,
            // where 0 means no limit, then decides; e.g. with 5 frames and range 2 to 3, page 2
            // continues and page 3 stops because 3 is not below 3.
            if ((this.totalPageNum - 1 >= this.curPageNum))
            {
                // ドキュメントページに対する印刷の個別の設定について
                // See also: https://learn.microsoft.com/ja-jp/dotnet/api/system.drawing.printing.printpageeventargs.pagesettings
                ev.HasMorePages = (ev.PageSettings.PrinterSettings.ToPage == 0 || curPageNum < ev.PageSettings.PrinterSettings.ToPage);
            }
            else
            {
                ev.HasMorePages = false;
            }

            // Incremented after HasMorePages is set, so the tests above refer to the page just
            // drawn.
            curPageNum++;
        }
    }
}
