/*
 * Sends a list of PDF print items to DmsPdfPrint and carries print options shaped for a call that
 * takes positional, optional arguments. DmsPrint.PrintPdf builds a DmsPdfPrint on the private data
 * folder from SystemVariable, prints the whole list and disposes the printer object afterwards.
 * DmsPrintInfo stores each option as an object, where Type.Missing marks an argument to be left
 * out. Its constructors fill the options from explicit values or from WinForms printer settings.
 * GetPrintOutParameters and GetPrintOutExParameters return the options as ordered arrays of eight
 * and nine items.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Stec.Common.Log;

using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Common;

namespace DrawingManagementCommon.Print
{
    /// <summary>
    /// 印刷クラス
    /// </summary>
    public static class DmsPrint
    {
        /// <summary>
        /// PDFファイルを指定した設定で印刷するメソッド
        /// </summary>
        /// <param name="fileNames">印刷対象ファイルリスト</param>
        public static void PrintPdf(List<DmsPrintItem> fileNames)
        {
            // Same as the two-argument overload called with a null calling form.
            PrintPdf(fileNames, null);
        }

        /// <summary>
        /// PDFファイルを指定した設定で印刷するメソッド
        /// </summary>
        /// <param name="fileNames">印刷対象ファイルリスト</param>
        public static void PrintPdf(List<DmsPrintItem> fileNames, DmsBaseForm callForm)
        {
            // The using block disposes the printer object after Print returns or throws, so each
            // call works with a fresh instance. Exceptions from Print still propagate to the
            // caller.
            using (DmsPdfPrint printPdf = new DmsPdfPrint(SystemVariable.PrivateDataFileFolder, callForm))
            {
                printPdf.Print(fileNames);
            }
        }
    }

    /// <summary>
    /// 印刷の際の設定を汎用的に扱うためのクラスです。
    /// 標準の印刷設定ダイアログでは、ページ単位の印刷ができないので、サムネイルは設定通りに出るが本体の出力ができない。
    /// これをクリアするための処理です。
    /// </summary>
    public class DmsPrintInfo
    {
        #region コンストラクタ

        /// <summary>
        /// 初期化を行います（オプション項目は今のところ使わない可能性がある）
        /// </summary>
        public DmsPrintInfo()
        {
            // Every option starts as Type.Missing, so an array built from this instance leaves
            // every argument to the receiver's defaults.
            this.From = System.Type.Missing;
            this.To = System.Type.Missing;
            this.Copies = System.Type.Missing;
            this.Preview = System.Type.Missing;
            this.ActivePrinter = System.Type.Missing;
            this.PrintToFile = System.Type.Missing;
            this.Collate = System.Type.Missing;
            this.PrToFileName = System.Type.Missing;
            this.IgnorePrintAreas = System.Type.Missing;
        }

        /// <summary>
        /// 初期化を行います（オプション項目は今のところ使わない可能性がある）
        /// </summary>
        /// <param name="activePrinter">プリンター</param>
        public DmsPrintInfo(object activePrinter)
        {
            this.From = System.Type.Missing;
            this.To = System.Type.Missing;
            this.Copies = System.Type.Missing;
            this.Preview = System.Type.Missing;
            // Only the printer is set from the argument; all other options are left out.
            this.ActivePrinter = activePrinter;
            this.PrintToFile = System.Type.Missing;
            this.Collate = System.Type.Missing;
            this.PrToFileName = System.Type.Missing;
            this.IgnorePrintAreas = System.Type.Missing;
        }


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="printDocument">印刷設定</param>
        public DmsPrintInfo(PrintDocument printDocument) : this(printDocument.PrinterSettings) { }


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="printDialog">印刷設定</param>
        public DmsPrintInfo(PrintDialog printDialog) : this(printDialog.PrinterSettings) { }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="printSettings">印刷設定</param>
        public DmsPrintInfo(PrinterSettings printSettings)
        {
            // Page range, copies and collate are taken as boxed numbers and bool. FromPage and
            // ToPage are copied only when some pages are chosen; otherwise they stay Type.Missing. A
            // null document or dialog in the delegating constructors throws before this body runs.
            this.From = printSettings.PrintRange == PrintRange.SomePages ? (object)printSettings.FromPage : System.Type.Missing;
            // For example, SomePages with FromPage 3 and ToPage 7 gives From 3 and To 7. AllPages
            // leaves both as Type.Missing, whatever FromPage and ToPage hold.
            this.To = printSettings.PrintRange == PrintRange.SomePages ? (object)printSettings.ToPage : System.Type.Missing;
            this.Copies = printSettings.Copies;
            this.Preview = System.Type.Missing;
            // ActivePrinter receives the printer name string, not the PrinterSettings object
            // itself.
            this.ActivePrinter = printSettings.PrinterName;
            this.PrintToFile = System.Type.Missing;
            // Collate is a boxed bool. Preview, PrintToFile, PrToFileName and IgnorePrintAreas are
            // not taken from the settings and stay Type.Missing.
            this.Collate = printSettings.Collate;
            this.PrToFileName = System.Type.Missing;
            this.IgnorePrintAreas = System.Type.Missing;
        }


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="copies">印刷部数</param>
        /// <param name="activePrinter">プリンター</param>
        /// <param name="collate">印刷ページ順番(PBから指示がいるので指定可能に設定)</param>
        public DmsPrintInfo(object copies, object activePrinter, object collate)
        {
            this.From = System.Type.Missing;
            this.To = System.Type.Missing;
            // Copies, printer and collate are stored exactly as given, without type checks, so a
            // null stays null rather than becoming Type.Missing.
            this.Copies = copies;
            this.Preview = System.Type.Missing;
            this.ActivePrinter = activePrinter;
            this.PrintToFile = System.Type.Missing;
            this.Collate = collate;
            this.PrToFileName = System.Type.Missing;
            this.IgnorePrintAreas = System.Type.Missing;
        }


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="from">印刷開始ページ</param>
        /// <param name="to">印刷終了ページ</param>
        /// <param name="copies">印刷部数</param>
        /// <param name="preview">プレビュー表示</param>
        /// <param name="activePrinter">プリンター</param>
        /// <param name="printToFile">ファイル出力</param>
        /// <param name="collate">印刷ページ順番(PBから指示がいるので指定可能に設定)</param>
        /// <param name="prToFileName">ファイル出力名</param>
        public DmsPrintInfo(object from, object to, object copies,
                            object preview, object activePrinter, object printToFile,
                            object collate, object prToFileName)
        {
            this.From = from;
            this.To = to;
            this.Copies = copies;
            this.Preview = preview;
            this.ActivePrinter = activePrinter;
            this.PrintToFile = printToFile;
            this.Collate = collate;
            // This overload does not assign IgnorePrintAreas, so it keeps the default null.
            // GetPrintOutParameters omits it, while GetPrintOutExParameters would pass that null.
            this.PrToFileName = prToFileName;
        }


        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="from">印刷開始ページ</param>
        /// <param name="to">印刷終了ページ</param>
        /// <param name="copies">印刷部数</param>
        /// <param name="preview">プレビュー表示</param>
        /// <param name="activePrinter">プリンター</param>
        /// <param name="printToFile">ファイル出力</param>
        /// <param name="collate">印刷ページ順番(PBから指示がいるので指定可能に設定)</param>
        /// <param name="prToFileName">ファイル出力名</param>
        /// <param name="ignorePrintAreas">印字可能領域を無視する(PrintAngelで伸縮するので任意に設定できるよう変更)</param>
        public DmsPrintInfo(object from, object to, object copies,
                            object preview, object activePrinter, object printToFile,
                            object collate, object prToFileName, object ignorePrintAreas)
        {
            this.From = from;
            this.To = to;
            this.Copies = copies;
            this.Preview = preview;
            this.ActivePrinter = activePrinter;
            this.PrintToFile = printToFile;
            this.Collate = collate;
            this.PrToFileName = prToFileName;
            this.IgnorePrintAreas = ignorePrintAreas;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 印刷開始ページ
        /// </summary>
        public object From
        {
            set;
            get;
        }

        /// <summary>
        /// 印刷終了ページ
        /// </summary>
        public object To
        {
            set;
            get;
        }

        /// <summary>
        /// 印刷部数
        /// </summary>
        public object Copies
        {
            set;
            get;
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        public object Preview
        {
            set;
            get;
        }

        /// <summary>
        /// プリンター
        /// </summary>
        public virtual object ActivePrinter
        {
            // This setter is virtual and every constructor assigns it. An override in a subclass
            // therefore runs during base construction, before that subclass's own constructor
            // body.
            set;
            get;
        }

        /// <summary>
        /// ファイル出力
        /// </summary>
        public object PrintToFile
        {
            set;
            get;
        }

        /// <summary>
        /// 印刷ページ順番(PBから指示がいるので指定可能に設定)
        /// </summary>
        public object Collate
        {
            set;
            get;
        }

        /// <summary>
        /// ファイル出力名
        /// </summary>
        public object PrToFileName
        {
            set;
            get;
        }

        /// <summary>
        /// 印字可能領域を無視する(PrintAngelで伸縮するので任意に設定できるよう変更)
        /// </summary>
        public object IgnorePrintAreas
        {
            set;
            get;
        }

        #endregion

        #region データ出力メソッド
        /// <summary>
        /// 引数の設定を元にする印刷設定情報を出力します。
        /// </summary>
        /// <returns>印刷設定情報</returns>
        internal object[] GetPrintOutParameters()
        {
            // Element order is the contract with the receiving call, so swapping any two entries
            // shifts the meaning of those arguments.
            object[] ret = { this.From,
                        this.To ,
                        this.Copies ,
                        this.Preview ,
                        this.ActivePrinter ,
                        this.PrintToFile ,
                        this.Collate ,
                        this.PrToFileName
			};
            // A new array is built on each call, so changing the returned array does not touch the
            // properties.
            return ret;
        }

        /// <summary>
        /// プロパティの設定を元にする印刷設定情報を出力します。
        /// </summary>
        /// <returns>印刷設定情報</returns>
        internal object[] GetPrintOutExParameters()
        {
            // Holds the same first eight items in the same order, with IgnorePrintAreas appended
            // as the ninth, for a receiver that accepts the extra argument.
            object[] ret = { this.From,
                        this.To ,
                        this.Copies ,
                        this.Preview ,
                        this.ActivePrinter ,
                        this.PrintToFile ,
                        this.Collate ,
                        this.PrToFileName ,
                        this.IgnorePrintAreas
			};
            return ret;
        }

        #endregion
    }
}
